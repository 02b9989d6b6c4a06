/*
 * Three text directions with implicit values 0 to 2, so ContextLeftToRight is the default.
 */
namespace DrameVo.Data.Enums;

public enum SimpleCellTextDirection
{
    ContextLeftToRight,
    BottomToTopLeftToRight,
    TopToBottomRightToLeft,
}
