namespace DrameVo.Data;

/// <summary>
/// The commercial subscription type governing how a Tenant is licensed.
/// </summary>
public enum SubscriptionType
{
    Pro,
    Enterprise,
    Free
}
