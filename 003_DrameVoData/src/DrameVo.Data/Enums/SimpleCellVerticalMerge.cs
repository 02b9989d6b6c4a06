/*
 * Vertical merge states with implicit values None = 0, Continue = 1 and Restart = 2, so None is
 * the default.
 */
namespace DrameVo.Data.Enums;

public enum SimpleCellVerticalMerge
{
    None,
    Continue,
    Restart
}
