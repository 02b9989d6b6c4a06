/*
 * Eight outline dash styles; Solid is 0, the default for unset fields.
 */
namespace DrameVo.Data.Enums.PowerPoint;

public enum PowerPointOutlineDashType
{
    Solid,
    RoundDot,
    SquareDot,
    Dash,
    DashDot,
    LongDash,
    LongDashDot,
    LongDashDotDot
}
