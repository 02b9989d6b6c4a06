/*
 * Field attribute pairing a required property name with an optional legacy name, which is null
 * when not given. Only the legacy name can be changed afterwards.
 */
namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ObjectPropertyNameAttribute : Attribute
    {
        public ObjectPropertyNameAttribute(string propertyName, string LegacyName = null)
        {
            LegacyPropertyName = LegacyName;
            PropertyName = propertyName;
        }

        public string LegacyPropertyName { get; set; }

        public string PropertyName { get; }
    }
}
