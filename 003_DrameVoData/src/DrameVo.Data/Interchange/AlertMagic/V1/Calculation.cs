using System.ComponentModel;

namespace DrameVo.Data.Interchange.AlertMagic.V1;

/// <summary>
/// Key is the only required member. Other expressions reference it by name as {{key}}, so renaming
/// a key breaks every expression that refers to it.
/// </summary>
public class Calculation
{
    [DisplayName("Key")]
    [Description("The key of the expression that can be used in another expression in the format {{key}}.")]
    public required string Key { get; set; }

    [DisplayName("Expression")]
    [Description("The expression that is to be evaluated and then substituted for the key.")]
    public string Expression { get; set; } = string.Empty;

    [DisplayName("Comment")]
    [Description("A comment that is only used for internal documentation.")]
    public string Comment { get; set; } = string.Empty;

    /// <summary>
    /// When true (the default), the calculated value is cached after its first calculation.
    /// Set to false for calculations that must recalculate on every use.
    /// </summary>
    [DisplayName("IsCached")]
    [Description("Whether this calculation is cached after its first calculation. Defaults to true.")]
    public bool IsCached { get; set; } = true;
}
