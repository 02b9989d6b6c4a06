namespace DrameVo.Data;

/// <summary>
/// The VAT rate of a billable activity.
/// </summary>
public enum VatRate
{
    StandardRate
}
