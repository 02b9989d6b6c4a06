/*
 * Attribute holding an icon name and a fill class for any target. The fill defaults to "fas" when
 * omitted, and both values are read-only after construction.
 */
namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class FontAwesomeIconAttribute : Attribute
    {
        public FontAwesomeIconAttribute(string iconName, string fill = "fas")
        {
            IconFill = fill;
            IconName = iconName;
        }

        public string IconFill { get; }

        public string IconName { get; }
    }
}
