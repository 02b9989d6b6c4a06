/*
 * Declares an attribute, allowed on any target, that stores a unit string.
 */
namespace DrameVo.Data;

[AttributeUsage(AttributeTargets.All)]
internal sealed class ProUnitAttribute(string unit) : Attribute
{
    public string Unit { get; } = unit;
}
