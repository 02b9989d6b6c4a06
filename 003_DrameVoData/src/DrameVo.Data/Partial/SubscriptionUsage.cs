/*
 * One month of usage figures for a subscription, stored as an EF Core entity with up to five
 * numeric metrics whose meaning depends on the product. SubscriptionId and MonthStartDateUtc are
 * required members, so every object initializer must set them.
 */
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class SubscriptionUsage : NamedItem
{
    [Comment("Foreign key reference to the Subscription this monthly usage record belongs to")]
    public required int SubscriptionId { get; set; }
    public virtual Subscription? Subscription { get; set; }

    [Comment("The first day of the month (midnight UTC) that this usage record covers")]
    public required DateTime MonthStartDateUtc { get; set; }

    [Comment("The primary usage metric for the month; meaning depends on Subscription.Product (e.g. devices monitored, hours logged, ReportJobs created)")]
    public double Value { get; set; }

    [Comment("Secondary usage metric for the month; meaning depends on Subscription.Product (e.g. LogicMonitor devices monitored, successful Report Jobs)")]
    public double? Value2 { get; set; }

    [Comment("Tertiary usage metric for the month; meaning depends on Subscription.Product (e.g. maximum Meraki devices monitored, stopped Report Jobs)")]
    public double? Value3 { get; set; }

    [Comment("Fourth usage metric for the month; meaning depends on Subscription.Product (e.g. Report Jobs that failed with a macro error)")]
    public double? Value4 { get; set; }

    [Comment("Fifth usage metric for the month; meaning depends on Subscription.Product (e.g. Report Jobs that failed with a system error)")]
    public double? Value5 { get; set; }

    /// <summary>
    /// True when any of the four optional metrics has a value. Value is not checked because it can
    /// never be null. For example, setting only Value3 = 2 gives true.
    /// </summary>
    public bool HasAdditionalValues => Value2 != null || Value3 != null || Value4 != null || Value5 != null;
}
