/*
 * Attribute, generic over an enum type, that stores the chosen member's numeric value in Level2.
 * For example, a member declared as 3 gives 3, and a value outside int range throws
 * OverflowException.
 */
using System.Globalization;

namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class DocsTreeLevel2Attribute<T> : Attribute where T : Enum
    {
        public DocsTreeLevel2Attribute(T enumValue)
        {
            Level2 = Convert.ToInt32(enumValue, CultureInfo.CurrentCulture);
        }

        public int Level2 { get; }
    }
}
