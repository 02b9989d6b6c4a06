/*
 * Horizontal alignments with implicit values from Left = 0 to Justified = 3, so Left is the
 * default.
 */
namespace DrameVo.Data.Enums;

public enum SimpleCellHorizontalAlignment
{
    Left,
    Right,
    Centre,
    Justified
}
