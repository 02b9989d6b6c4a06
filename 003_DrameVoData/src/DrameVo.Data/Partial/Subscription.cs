/*
 * Records one commercial subscription of a tenant as an EF Core entity. It holds the
 * subscription's type, product, payment schedule, dates, amount and currency, references to
 * outside tracking systems, and snapshots of the terms and pricing shown at sign-up. The Display
 * attributes supply labels and help text, and the Comment attributes become column comments in the
 * database schema. TenantId and the Tenant navigation form the owning relationship by naming
 * convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;


// A subscription for a tenant.
public class Subscription : IdentifiedItem
{
  [Display(Name = "Type", Description = "The Subscription type")]
  [Comment("The commercial subscription type (e.g. Pro, Enterprise, Free) governing how the Tenant is licensed")]
  public SubscriptionType Type { get; set; }
  [Display(Name = "Product", Description = "The Subscribed-to product")]
  [Comment("The DrameVo product this Subscription applies to (e.g. ReportMagic, DataMagic, ConnectMagic)")]
  public SubscriptionProduct Product { get; set; }

  [Display(Name = "Payment Schedule", Description = "The payment schedule")]
  [Comment("How often the customer is invoiced for this Subscription (e.g. Annual/Quarterly/Monthly in advance or in arrears)")]
  public SubscriptionPaymentSchedule PaymentSchedule { get; set; }

  [Display(Name = "Pro Expiry Type", Description = "The expiry type for Pro types")]
  [Comment("For Pro-type Subscriptions, how and when the Pro entitlement expires (e.g. Non-expiring, Subscription end, Monthly)")]
  public SubscriptionProExpiry ProExpiry { get; set; }

  /// <summary>
  /// This is non-nullable, so the column is required. Nothing here converts the value, so callers
  /// supply UTC times.
  /// </summary>
  [Display(Name = "Start Date UTC", Description = "The date the Subscription started or will start")]
  [Comment("The date and time (UTC) the Subscription started or is scheduled to start")]
  public DateTime StartDateTimeUtc { get; set; }

  /// <summary>
  /// EarlyTerminationDate is a separate field, and this class does not link the two.
  /// </summary>
  [Display(Name = "End Date UTC", Description = "The date the Subscription ended or will end")]
  [Comment("The date and time (UTC) the Subscription ended or is scheduled to end; null if open-ended")]
  public DateTime? EndDateTimeUtc { get; set; }

  /// <summary>
  /// MaxLength(3) caps both the column size and data-annotation validation at three characters. New
  /// instances start with "GBP" unless it is set.
  /// </summary>
  [MaxLength(3)]
  [Display(Name = "Currency", Description = "The payment currency.")]
  [Comment("The three-letter ISO currency code that TotalAmountValue is denominated in")]
  public string TotalAmountCurrency { get; set; } = "GBP";

  [Display(Name = "P.O. Code", Description = "An optional purchase order code")]
  [Comment("The customer's optional purchase order reference number for this Subscription")]
  public string? PoNumber { get; set; }

  [Display(Name = "Notes", Description = "Optional notes")]
  [Comment("Free-text notes about this Subscription")]
  public string? Notes { get; set; }

  /// <summary>
  /// ProQuantity and ProQuantityUnits are independent nullable columns, and nothing in this class
  /// requires one when the other is set.
  /// </summary>
  [Display(Name = "Pro Quantity", Description = "For Pro subscriptions, the quantity of the item that was purchased.")]
  [Comment("For Pro subscriptions, the quantity of the licensed item (e.g. devices, hours) that was purchased")]
  public decimal? ProQuantity { get; set; }

  [Display(Name = "Pro Quantity Units", Description = "For Pro subscriptions, the unit for the ProQuantity, if present.")]
  [Comment("The unit that ProQuantity is measured in (e.g. Devices, Hours, Report Jobs), when ProQuantity is set")]
  public SubscriptionProQuantityUnits? ProQuantityUnits { get; set; }

  /// <summary>
  /// A nullable 64-bit id that is null when no deal is linked.
  /// </summary>
  [Display(Name = "Hubspot Id", Description = "For paid subscriptions, the Hubspot Deal ID")]
  [Comment("For paid subscriptions, the ID of the corresponding Deal in HubSpot CRM")]
  public long? HubspotDealId { get; set; }

  /// <summary>
  /// This is non-nullable, so by EF Core convention the Tenant relationship is required and every
  /// Subscription row needs an owning tenant.
  /// </summary>
  [Comment("Foreign key reference to the Tenant that owns this Subscription")]
  public int TenantId { get; set; }

  /// <summary>
  /// A non-null string that defaults to empty, so an unset creator is stored as an empty string
  /// rather than null.
  /// </summary>
  [Display(Name = "Created By", Description = "The user who created the Subscription")]
  [Comment("The username or identifier of the person who created this Subscription record")]
  public string CreatedBy { get; set; } = string.Empty;

  /// <summary>
  /// There is no MaxLength on either HTML snapshot, so those columns use the provider's default
  /// size for strings.
  /// </summary>
  [Display(Name = "Terms of Service", Description = "The Terms of Service that were signed up to.")]
  [Comment("A snapshot of the Terms of Service HTML that the Tenant agreed to when signing up")]
  public string? TermsOfServiceHtml { get; set; }

  [Display(Name = "Pricing Page", Description = "The Pricing page at the time of sign up.")]
  [Comment("A snapshot of the pricing page HTML shown to the Tenant at the time of sign up")]
  public string? PricingPopUpHtml { get; set; }

  [Display(Name = "Agreement Date", Description = "The date on which the Terms of Service were agreed by the Tenant.")]
  [Comment("The date on which the Tenant agreed to the recorded Terms of Service")]
  public DateTime? TermsOfServiceAgreementDate { get; set; }

  [Display(Name = "Early Termination Date", Description = "Where the subscription is terminated early, the date of termination.")]
  [Comment("Where the Subscription was terminated before its scheduled end, the date the early termination took effect")]
  public DateTime? EarlyTerminationDate { get; set; }

  [Display(Name = "Early Termination Notes", Description = "Where the subscription is terminated early, the reason and any other notes.")]
  [Comment("Where the Subscription was terminated early, the reason for termination and any other relevant notes")]
  public string? EarlyTerminationNotes { get; set; }

  /// <summary>
  /// A non-nullable decimal that starts at 0. Its precision and scale come from the provider's
  /// defaults unless they are configured elsewhere.
  /// </summary>
  [Display(Name = "Amount", Description = "The Amount in units of the Currency field.")]
  [Comment("The total monetary amount of this Subscription, in units of TotalAmountCurrency")]
  public decimal TotalAmountValue { get; set; }

  /// <summary>
  /// Nullable, so null means no day count is recorded, which is distinct from 0.
  /// </summary>
  [Display(Name = "Payment Terms (days)", Description = "The number of days following invoicing in which payment is due.")]
  [Comment("The number of days after invoicing within which payment is due")]
  public int? PaymentTermDays { get; set; }

  [Display(Name = "Payment Terms", Description = "Any additional payment terms.")]
  [Comment("Free-text notes describing any additional payment terms beyond PaymentTermDays")]
  public string? PaymentTermNotes { get; set; }

  /// <summary>
  /// MaxLength(15) bounds each ticket key column, and longer keys fail data-annotation validation.
  /// </summary>
  [Display(Name = "Services Ref.", Description = "The Services reference. A Jira ticket number.")]
  [Comment("The Jira ticket key (Services project) tracking the services work associated with this Subscription")]
  [MaxLength(15)]
  public string? ServicesJiraTicketKey { get; set; }

  [Display(Name = "Finance Ref.", Description = "The Finance reference. A Jira ticket number.")]
  [Comment("The Jira ticket key (Finance project) tracking the finance/billing work associated with this Subscription")]
  [MaxLength(15)]
  public string? FinanceJiraTicketKey { get; set; }

  [Display(Name = "Toggl Project ID", Description = "The Toggl Project ID. Applies to ProMagic and CodeMagic Subscriptions.")]
  [Comment("The Toggl Track project ID used to log time against this Subscription; applies to ProMagic and CodeMagic Subscriptions")]
  public long? TogglProjectId { get; set; }

  /// <summary>
  /// Virtual, so EF Core lazy-loading proxies can override it where they are enabled. It stays null
  /// until it is loaded or set.
  /// </summary>
  public virtual Tenant? Tenant { get; set; }
}
