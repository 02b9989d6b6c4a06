/*
 * Two helpers: the fractional days from the Unix epoch to an instant, and a parse that returns
 * false for null or blank text.
 */
using System.Globalization;

namespace DrameVo.Data.Extensions;

public static class DateTimeExtensions
{
    public static double DaysSinceTheEpoch(DateTimeOffset dateTimeOffset)
    {
        return (dateTimeOffset - DateTimeOffset.UnixEpoch).TotalDays;
    }

    public static bool TryParseSupported(this string? text, out DateTimeOffset dateTimeOffset)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            dateTimeOffset = default;
            return false;
        }

        // Text without an offset is read as UTC.
        return DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out dateTimeOffset);
    }
}
