// Stand-in replacement for the maker's PanoramicData.OData.Client package (not served),
// written from the calls in 004_DrameVoApiClient: writes .NET values as OData v4 URL literals.
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace PanoramicData.OData.Client;

internal static class ODataLiteral
{
    /// <summary>Writes a value as an OData literal: strings quoted, numbers, booleans and Guids bare, dates in ISO 8601.</summary>
    public static string Format(object? value) => value switch
    {
        null => "null",
        string text => Quote(text),
        char character => Quote(character.ToString()),
        bool flag => flag ? "true" : "false",
        Guid guid => guid.ToString("D"),
        DateTime dateTime => FormatDateTime(dateTime),
        DateTimeOffset dateTimeOffset => dateTimeOffset.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFFzzz", CultureInfo.InvariantCulture),
        DateOnly date => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
        TimeOnly time => time.ToString("HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture),
        TimeSpan timeSpan => $"duration'{XmlConvert.ToString(timeSpan)}'",
        Enum enumValue => Quote(enumValue.ToString()),
        double number => number.ToString("R", CultureInfo.InvariantCulture),
        float number => number.ToString("R", CultureInfo.InvariantCulture),
        IFormattable formattable when IsNumber(value) => formattable.ToString(null, CultureInfo.InvariantCulture),
        IFormattable formattable => Quote(formattable.ToString(null, CultureInfo.InvariantCulture)),
        _ => Quote(value.ToString() ?? string.Empty)
    };

    /// <summary>Writes a literal for a URL path segment (a key or a function parameter), percent-encoding what the path can't hold.</summary>
    public static string FormatForPath(object? value) =>
        Uri.EscapeDataString(Format(value))
            .Replace("%27", "'", StringComparison.Ordinal)
            .Replace("%3A", ":", StringComparison.Ordinal);

    /// <summary>Writes the parameters of a function call, taken from an anonymous object's properties or a dictionary.</summary>
    public static string FormatParameters(object? parameters)
    {
        if (parameters is null)
        {
            return string.Empty;
        }

        IEnumerable<KeyValuePair<string, object?>> pairs = parameters is IDictionary dictionary
            ? dictionary.Keys.Cast<object>().Select(key => new KeyValuePair<string, object?>(key.ToString()!, dictionary[key]))
            : parameters.GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => property.GetIndexParameters().Length == 0)
                .Select(property => new KeyValuePair<string, object?>(property.Name, property.GetValue(parameters)));

        return string.Join(',', pairs.Select(pair => $"{pair.Key}={FormatForPath(pair.Value)}"));
    }

    private static string Quote(string text) => $"'{text.Replace("'", "''", StringComparison.Ordinal)}'";

    private static string FormatDateTime(DateTime dateTime)
    {
        var utc = dateTime.Kind switch
        {
            DateTimeKind.Local => dateTime.ToUniversalTime(),
            DateTimeKind.Unspecified => DateTime.SpecifyKind(dateTime, DateTimeKind.Utc),
            _ => dateTime
        };
        return utc.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) + "Z";
    }

    private static bool IsNumber(object value) =>
        value is sbyte or byte or short or ushort or int or uint or long or ulong or decimal;
}
