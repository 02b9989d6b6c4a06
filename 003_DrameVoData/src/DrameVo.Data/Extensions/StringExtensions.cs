using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DrameVo.Data.Helpers;

// ReSharper disable StringLiteralTypo

namespace DrameVo.Data.Extensions;

/// <summary>
///     Extensions for strings, used to manage aspects of code sometimes specific to Report Manager.
/// </summary>
public static partial class StringExtensions
{
    /// <summary>
    /// Matches the start of each word after the first: a capital followed by a lower-case letter, a
    /// run of capitals or digits that ends the string or comes before a capitalised word, or a run
    /// of digits. A leading run of capitals is never split, so "HTMLReport" becomes "HTML Report"
    /// and "ExportToPDF" becomes "Export To PDF".
    /// </summary>
    [GeneratedRegex(@"(?<a>(?<!^)((?:[A-Z][a-z])|(?:(?<!^[A-Z]+)[A-Z0-9]+(?:(?=[A-Z][a-z])|$))|(?:[0-9]+)))")]
    private static partial Regex DeCamelCaseRegex();

    /// <summary>
    /// These two characters replace '[' and ']'. The swap methods below map between them one for
    /// one, so a round trip restores the brackets.
    /// </summary>
    public const char OpenSquareReplacementChar = '♣';
    public const char CloseSquareReplacementChar = '♧';

    #region Methods

    /// <summary>
    ///  Inserts spaces into a camel cased input string. Special characters or digits are considered part of the preceding
    ///  word.
    /// </summary>
    /// <param name="value">The initial value to modify.</param>
    /// <returns>A string with spaces added between words.</returns>
    public static string DeCamelCase(this string value)
    {
        return DeCamelCaseRegex().Replace(value, " ${a}");
    }

    /// <summary>
    ///  Extension that performs string comparison between <paramref name="str" /> and  <paramref name="oldValue" /> and
    /// replaces the matched occurrence with  <paramref name="newValue" />
    /// </summary>
    public static string Replace(this string str, string oldValue, string newValue, StringComparison comparison)
    {
        // Matches are searched in the original string, so a newValue that contains oldValue is not
        // replaced again. The search resumes after each match, so matches never overlap. With no
        // match the whole string is copied unchanged.
        var previousIndex = 0;
        var index = str.IndexOf(oldValue, comparison);
        var stringBuilder = new StringBuilder();

        while (index != -1)
        {
            stringBuilder.Append(str.AsSpan(previousIndex, index - previousIndex));
            stringBuilder.Append(newValue);

            index += oldValue.Length;
            previousIndex = index;
            index = str.IndexOf(oldValue, index, comparison);
        }

        // Appends the tail after the last match, or the whole string if nothing matched.
        stringBuilder.Append(str.AsSpan(previousIndex, str.Length - previousIndex));

        return stringBuilder.ToString();
    }

    /// <summary>
    /// Extension that returns a new string with the first character made lower case.
    /// </summary>
    public static string LowerCaseFirst(this string s)
    {
        // Needs at least one character, because the range [..1] throws on an empty string.
        return s[..1].ToLowerInvariant() + s[1..];
    }

    /// <summary>
    /// Extension that returns a new string with the first character of made upper case.
    /// </summary>
    public static string UpperCaseFirst(this string s)
    {
        // Same rule as LowerCaseFirst: an empty string makes the range throw.
        return s[..1].ToUpperInvariant() + s[1..];
    }

    /// <summary>
    ///     Extension that creates a cryptographically-secure SHA-256 hash
    /// </summary>
    /// <param name="inputText">The string to be hashed</param>
    /// <returns>The hashed value of the provided string</returns>
    public static string ComputeSha256Hash(this string inputText)
    {
        // SHA-256 gives 32 bytes, so the result is always 64 lower-case hex characters. "x2" keeps
        // each byte's leading zero.
        var hashBytes = System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes(inputText));
        var resultBuilder = new StringBuilder();

        for (var i = 0; i < hashBytes.Length; i++)
        {
            resultBuilder.Append(hashBytes[i].ToString("x2", CultureInfo.InvariantCulture));
        }

        return resultBuilder.ToString();
    }

    /// <summary>
    /// Returns true when the the specified string contains Magic Report Manager square brackets replacement characters.
    /// </summary>
    public static bool ContainsSpecialCharacters(this string s)
    {
        // Null and empty strings report no replacement characters.
        if (string.IsNullOrEmpty(s))
        {
            return false;
        }

        return s.Contains(OpenSquareReplacementChar, StringComparison.Ordinal)
               || s.Contains(CloseSquareReplacementChar, StringComparison.Ordinal);
    }

    /// <summary>
    /// Replaces the open and close square brackets with the special characters that Magic Report Manager uses for that purpose.
    /// </summary>
    /// <param name="s">The string which may contain square brackets.</param>
    public static string? ReplaceSquareBracketsWithSpecialCharacters(this string? s)
    {
        return s?.Replace('[', OpenSquareReplacementChar).Replace(']', CloseSquareReplacementChar);
    }

    /// <summary>
    /// Replaces the the special characters Magic Report Manager uses for the open and close square brackets with the square bracket characters they represent.
    /// </summary>
    /// <param name="s">The string which may contain special characters.</param>
    public static string? ReplaceSpecialCharactersWithSquareBrackets(this string? s)
    {
        return s?.Replace(OpenSquareReplacementChar, '[').Replace(CloseSquareReplacementChar, ']');
    }

    /// <summary>
    /// Replaces raw double quotes with an encoded double quote character. Useful when the string will be delimited with double quotes for escaping.
    /// </summary>
    /// <param name="s">The string which may contain double quotes.</param>
    public static string? EscapeDoubleQuote(this string? s)
    {
        // Only the two-character sequence backslash followed by a quote is replaced; a bare quote
        // is left as it is.
        return s?.Replace("\\\"", "♢", StringComparison.Ordinal);
    }

    /// <summary>
    /// Replaces encoded double quotes with raw double quote characters. Useful when the string was delimited with double quotes for escaping.
    /// </summary>
    /// <param name="s">The string which may contain encoded double quotes.</param>
    public static string? UnescapeDoubleQuote(this string? s)
    {
        return s?.Replace("♢", "\"", StringComparison.Ordinal);
    }

    /// <summary>
    /// Removes UiPath's end of cell character.
    /// </summary>
    /// <param name="s">The string which may contain end characters.</param>
    public static string? RemoveEndOfCellCharacter(this string? s)
    {
        // BEL is trimmed before CR, so "x\r\a" becomes "x" while "x\a\r" keeps its BEL.
        return s?
            .TrimEnd('\x07') // end of cell character
            .TrimEnd('\r'); // add this character for legacy reasons
    }

    /// <summary>
    /// The search is ordinal, and without a match the source is returned as is.
    /// </summary>
    public static string ReplaceLastOccurrence(this string source, string find, string replace)
    {
        var index = source.LastIndexOf(find, StringComparison.Ordinal);
        return index < 0 ? source : source.Remove(index, find.Length)
            .Insert(index, replace);
    }

    public static string ReplaceFirstOccurrence(this string source, string find, string replace)
    {
        var index = source.IndexOf(find, StringComparison.Ordinal);
        return index < 0 ? source : source.Remove(index, find.Length)
            .Insert(index, replace);
    }

    public static string ToHumanReadableString(this IEnumerable<object>? enumerable,
        string quoteWith = "'", string delimitWith = ", ", string delimitLastWith = " or ")
    {
        if (enumerable == null)
        {
            return string.Empty;
        }

        // this handles "IEnumerable being modified while enumerating problems"
        var ienumList = enumerable.ToList();
        // The list is built once, so the count and the items come from a single enumeration. For
        // example, ["a","b","c"] gives "'a', 'b' or 'c'", and a single item gives "'a'".
        switch (ienumList.Count)
        {
            case 0:
                return string.Empty;
            case 1:
                return $"{quoteWith}{ienumList.Single()}{quoteWith}";
            default:
                return $"{string.Join(delimitWith, ienumList.Take(ienumList.Count - 1).Select(item => $"{quoteWith}{item}{quoteWith}"))}{delimitLastWith}{quoteWith}{ienumList.Last()}{quoteWith}";
        }
    }

    public static string TruncateToExcelCellLimit(this string source)
    {
        // The limit is 32,767 characters. A string of exactly that length is returned untouched,
        // and no ellipsis is ever added.
        return source.Length >= OfficeUnitsHelper.MaxExcelCharactersInCell
            ? source.FirstNCharacters(OfficeUnitsHelper.MaxExcelCharactersInCell)
            : source;
    }

    public static string FirstNCharacters(this string source, int numberOfCharacters, bool includePeriodsIfTruncated = false)
    {
        if (source.Length <= numberOfCharacters)
        {
            return source;
        }

        // With includePeriodsIfTruncated the result is four characters longer than
        // numberOfCharacters.
        return includePeriodsIfTruncated
            ? source[..numberOfCharacters] + " ..."
            : source[..numberOfCharacters];
    }

    /// <summary>
    /// Parses the string into a bool, long, DateTimeOffset or DateTime if possible; otherwise the string is output.
    /// </summary>
    public static object ParseStringToObject(string value)
    {
        try
        {
            // Order matters: "true" becomes a bool and "123" a long before any date parse is
            // tried. Dates are parsed with the current culture.
            if (bool.TryParse(value, out bool theBool))
            {
                return theBool;
            }

            if (long.TryParse(value, out long theLong))
            {
                return theLong;
            }

            if (DateTimeOffset.TryParse(value, out DateTimeOffset theDateTimeOffset))
            {
                return theDateTimeOffset;
            }

            if (DateTime.TryParse(value, out DateTime theDateTime))
            {
                return theDateTime;
            }
        }
        catch
        {
            // ignore
        }

        return value;
    }

    /// <summary>
    /// XML 1.0 text does not allow control characters other than tab, LF and CR, nor U+FFFE and
    /// U+FFFF.
    /// </summary>
    [GeneratedRegex(@"[\x00-\x08\x0B\x0C\x0E-\x1F\uFFFE\uFFFF]")]
    private static partial Regex InvalidXmlCharsRegex();

    public static string? RemoveInvalidXmlCharacters(this string? s)
    {
        return s == null ? null : InvalidXmlCharsRegex().Replace(s, string.Empty);
    }

    /// <summary>
    ///  Finds <paramref name="value"/> in a text node met while searching nodes: forwards from <paramref name="offset"/>,
    ///  or backwards from <paramref name="offset"/> in the node the search started in and from the end in any other.
    /// </summary>
    internal static int IndexOfInSearchDirection(this string text, string value, int offset, bool forwards, bool isStartNode)
    {
        // LastIndexOf's start index is the last character it examines, so adding value.Length - 1
        // lets a match that begins at offset be found. For example, text of length 10, value "ab"
        // and offset 4 give a start of 5. Clamping keeps the start inside the text, and at 0 for
        // empty text.
        return forwards
            ? text.IndexOf(value, offset, StringComparison.InvariantCulture)
            : text.LastIndexOf(value, isStartNode ? Math.Max(Math.Min(offset + value.Length - 1, text.Length - 1), 0) : Math.Max(text.Length - 1, 0), StringComparison.InvariantCulture);
    }

    #endregion
}
