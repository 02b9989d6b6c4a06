/*
 * Attribute that records an enum member's underlying value as an int.
 */
using System.Globalization;

namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class DocsTreeLevel1Attribute<T> : Attribute where T : Enum
    {
        public DocsTreeLevel1Attribute(T enumValue)
        {
            // Convert.ToInt32 throws OverflowException for values outside the int range.
            Level1 = Convert.ToInt32(enumValue, CultureInfo.CurrentCulture);
        }

        public int Level1 { get; }
    }
}
