namespace DrameVo.Data.Enums;

/// <summary>
/// Which macro mode(s) (Legacy, Normal, or Both) something is valid for.
/// </summary>
public enum MacroModeCompatibility
{
    Legacy,
    Normal,
    Both
}
