/*
 * A presence flag: Missing is 0, the default, and Present is 1.
 */
namespace DrameVo.Data.Enums;

public enum QuartzStatus
{
    Missing = 0,
    Present = 1
}
