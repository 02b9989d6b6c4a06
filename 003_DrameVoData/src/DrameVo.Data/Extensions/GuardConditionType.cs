/*
 * Two implicit values: Input is 0 and Output is 1.
 */
namespace DrameVo.Data.Extensions;
public enum GuardConditionType
{
    Input,
    Output
}
