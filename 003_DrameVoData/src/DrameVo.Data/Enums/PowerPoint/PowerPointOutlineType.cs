/*
 * Three outline kinds; None is 0, the default for unset fields.
 */
namespace DrameVo.Data.Enums.PowerPoint;

public enum PowerPointOutlineType
{
    None,
    Solid,
    Gradient
}
