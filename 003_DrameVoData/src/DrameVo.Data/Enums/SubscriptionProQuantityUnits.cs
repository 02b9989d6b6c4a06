namespace DrameVo.Data;

/// <summary>
/// The unit that a Subscription's ProQuantity is measured in.
/// </summary>
public enum SubscriptionProQuantityUnits
{
    Devices,
    Hours,
    ReportJobs
}
