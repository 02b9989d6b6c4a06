/*
 * Marks a target as deprecated, optionally naming a preferred replacement. Preferred defaults to
 * an empty string and can be reassigned after construction.
 */
namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class EnumDeprecatedAttribute : Attribute
    {
        public EnumDeprecatedAttribute(string preferred = "")
        {
            Preferred = preferred;
        }

        public string Preferred { get; set; }
    }
}
