/*
 * Formats a number with K/M/B/T suffixes and two decimals using powers of 1000. When isData is
 * true it uses powers of 1024 with KB/MB/GB/TB; false or null keep the decimal scale. For example,
 * 1536 gives "1.54K", or "1.50KB" as data. Values below 1000, including negatives, are printed
 * unchanged in the current culture.
 */
using System.Globalization;

namespace DrameVo.Data.Extensions;

public static class NumberExtensions
{
    public static string AutoScaledLabelFormat(this double num, bool? isData = false)
    {
        if (num >= 1_000_000_000_000)
        {
            return (num / (isData != true ? 1_000_000_000_000L : 1099511627776L)).ToString("F2", CultureInfo.InvariantCulture) + (isData != true ? "T" : "TB");  // Trillion
        }

        if (num >= 1_000_000_000)
        {
            return (num / (isData != true ? 1_000_000_000 : 1073741824)).ToString("F2", CultureInfo.InvariantCulture) + (isData != true ? "B" : "GB");  // Billion
        }

        if (num >= 1_000_000)
        {
            return (num / (isData != true ? 1_000_000 : 1048576)).ToString("F2", CultureInfo.InvariantCulture) + (isData != true ? "M" : "MB");       // Million
        }

        if (num >= 1000)
        {
            return (num / (isData != true ? 1000 : 1024)).ToString("F2", CultureInfo.InvariantCulture) + (isData != true ? "K" : "KB");       // Thousand
        }

        return $"{num}" + (isData != true ? "" : "B");    // Keep as is
    }
}
