namespace DrameVo.Data;

/// <summary>
/// How and when a Pro entitlement expires.
/// </summary>
public enum SubscriptionProExpiry
{
    NonExpiring,
    SubscriptionEnd,
    Monthly
}
