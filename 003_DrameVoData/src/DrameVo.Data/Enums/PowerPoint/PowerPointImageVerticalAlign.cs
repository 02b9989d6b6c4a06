/*
 * Vertical image alignment options; Top is 0 and the default value.
 */
namespace DrameVo.Data.Enums.PowerPoint;

public enum PowerPointImageVerticalAlign
{
    Top,
    Middle,
    Bottom
}
