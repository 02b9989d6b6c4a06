/*
 * Four fill kinds; None is 0, so unset fields read as None.
 */
namespace DrameVo.Data.Enums.PowerPoint;

public enum PowerPointFillType
{
    None,
    Pattern,
    Picture,
    Solid
}
