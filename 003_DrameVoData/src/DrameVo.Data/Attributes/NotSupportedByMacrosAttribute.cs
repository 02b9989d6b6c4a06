/*
 * Empty property marker declared with Inherited set to true and at most one use per property.
 */
namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class NotSupportedByMacrosAttribute : Attribute
    {
    }
}
