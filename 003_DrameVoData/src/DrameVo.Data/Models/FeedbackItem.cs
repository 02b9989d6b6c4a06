/*
 * Entity for one user feedback submission: the required summary and description, a rating and a
 * priority, the page it came from, an optional screenshot with its file name, and the fields used
 * when an issue is raised for it (reference, assignee, project key override, component). It
 * inherits its integer Id and audit timestamps from IdentifiedItem and links to an optional Tenant
 * through TenantId and the Tenant navigation property.
 */
using System.ComponentModel.DataAnnotations;
using DrameVo.Data.Attributes;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class FeedbackItem : IdentifiedItem
{
    [Display(Name = "Username")]
    [Comment("Username of the person who submitted this feedback")]
    public string UserName { get; set; } = string.Empty;
    /// <summary>
    /// Summary and Description start as empty strings, and Required rejects empty strings by
    /// default, so a new instance fails validation until both are filled in.
    /// </summary>
    [Required]
    [Display(Name = "Summary", Description = "Enter the summary")]
    public string Summary { get; set; } = string.Empty;
    [Required]
    [Display(Name = "Description", Description = "Enter the description")]
    public string Description { get; set; } = string.Empty;
    [Display(Name = "Type")]
    [Comment("The kind of feedback submitted, e.g. Compliment, Neutral, or Bug Report")]
    public FeedbackRatingType Rating { get; set; }
    [Display(Name = "Priority")]
    [Comment("The severity/urgency assigned to this feedback item, e.g. Major, Minor, or Trivial")]
    public FeedbackPriority Priority { get; set; }
    [Display(Name = "Page")]
    [Comment("The application page/URL the user was on when they submitted this feedback")]
    public string Page { get; set; } = string.Empty;
    /// <summary>
    /// The screenshot bytes carry DisableAuditing, the same attribute the base class puts on its
    /// timestamp columns.
    /// </summary>
    [DisableAuditing]
    [Comment("Raw bytes of the optional screenshot attached to this feedback item")]
    public byte[]? ScreenshotBytes { get; set; }
    [Comment("Original file name of the attached screenshot, used when it is uploaded to Jira")]
    public string? FileName { get; set; }
    [Comment("The Jira issue key created for this feedback item (e.g. MS-1234), populated once the ticket has been raised")]
    public string? IssueReference { get; set; }
    /// <summary>
    /// Null leaves the item unlinked to any tenant, and the Tenant navigation below stays null as
    /// well.
    /// </summary>
    [Display(Name = "Affects Customer", Description = "The Tenant (Customer) this affects. They will see this item in their Feedback tables")]
    [Comment("Foreign key to the Tenant (customer) affected by this feedback; null means it is not tenant-specific")]
    public int? TenantId { get; set; }
    [Comment("Free-text name of the end user affected by this feedback, populated into the Jira 'Affects User/s' custom field")]
    public string? AffectsUser { get; set; }
    [Comment("Username to assign the created Jira issue to; ignored (left unassigned) for Bug Report feedback")]
    public string? Assignee { get; set; }
    [Display(Name = "Project Key", Description = "Choose the Jira Project Key")]
    [Comment("Optional Jira project key overriding the default feedback project; only honoured for Super Admin users")]
    public string? ProjectKeyOverride { get; set; }
    [Display(Name = "Include Screenshot")]
    [Comment("MS-20543: whether a screenshot was captured and attached to this feedback item")]
    public bool IncludeScreenshot { get; set; }
    [Comment("The Jira component to assign the created issue to, taken from the submitting application's configured component name")]
    public string? JiraComponent { get; set; }
    /// <summary>
    /// Navigation paired with TenantId; it is virtual, so EF Core can supply a lazy-loading proxy
    /// when proxies are enabled.
    /// </summary>
    public virtual Tenant? Tenant { get; set; }
}
