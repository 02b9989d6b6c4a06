/*
 * Two relative position types; TopLeft is 0, the default value.
 */
namespace DrameVo.Data.Enums.PowerPoint;

public enum PowerPointRelativePositionType
{
    TopLeft,
    Centre
}
