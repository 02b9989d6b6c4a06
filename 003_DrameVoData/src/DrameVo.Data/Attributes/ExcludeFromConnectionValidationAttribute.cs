/*
 * Empty marker attribute that may be placed once on a property.
 */
namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ExcludeFromConnectionValidationAttribute : Attribute
    {
    }
}
