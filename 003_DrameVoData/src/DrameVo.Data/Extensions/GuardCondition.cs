/*
 * Holds a guard condition type and its text, both required at initialisation.
 */
namespace DrameVo.Data.Extensions;

public class GuardCondition
{
    public required GuardConditionType Type { get; set; }
    public required string Condition { get; set; }
}
