/*
 * Attribute holding an icon name and a fill class for any target. The fill defaults to "fa-solid"
 * when omitted, and both values are read-only after construction.
 */
namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class FontAwesome6IconAttribute : Attribute
    {
        public FontAwesome6IconAttribute(string iconName, string fill = "fa-solid")
        {
            IconFill = fill;
            IconName = iconName;
        }

        public string IconFill { get; }

        public string IconName { get; }
    }
}
