/*
 * Vertical alignments with implicit values Top = 0, Centre = 1 and Bottom = 2, so Top is the
 * default.
 */
namespace DrameVo.Data.Enums;

public enum SimpleCellVerticalAlignment
{
    Top,
    Centre,
    Bottom
}
