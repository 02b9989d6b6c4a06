/*
 * Empty marker attribute, applicable once to a property.
 */
namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RedactAuditingAttribute : Attribute
    {
    }
}
