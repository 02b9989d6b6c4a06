namespace DrameVo.Data;

/// <summary>
/// The DrameVo product a Subscription applies to.
/// </summary>
public enum SubscriptionProduct
{
    ReportMagic,
    DataMagic,
    ConnectMagic
}
