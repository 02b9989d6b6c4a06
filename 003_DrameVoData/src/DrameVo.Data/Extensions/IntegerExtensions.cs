/*
 * Picks the English ordinal suffix for an integer from its absolute value.
 */
using System;

namespace DrameVo.Data.Extensions
{
    public static class IntegerExtensions
    {
        public static string ToOccurrenceSuffix(this int theInteger)
        {
            // Manages special case where numbers end in 11, 12 or 13
            if (Math.Abs(theInteger) % 100 is 11 or 12 or 13)
            {
                return "th";
            }
            // Otherwise the last digit decides: 23 gives "rd" and -22 gives "nd", while 113 was
            // already caught above as "th".
            return (Math.Abs(theInteger) % 10) switch
            {
                1 => "st",
                2 => "nd",
                3 => "rd",
                _ => "th",
            };
        }
    }

}
