/*
 * Horizontal image alignment options; Left is 0 and the default value.
 */
namespace DrameVo.Data.Enums.PowerPoint;

public enum PowerPointImageHorizontalAlign
{
    Left,
    Center,
    Right
}
