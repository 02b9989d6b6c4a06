namespace DrameVo.Data.Enums;

/// <summary>
/// Whether a macro was executed in Legacy or Normal mode.
/// </summary>
public enum MacroMode
{
    Legacy,
    Normal
}
