/*
 * Flags query text that contains any of a fixed set of data-changing or administrative SQL
 * keywords, using source-generated, case-insensitive regular expressions. The patterns have no
 * word boundary, so a keyword matches anywhere in the text, even at the end of a longer word, as
 * long as whitespace follows it (or, for EXEC/EXECUTE, whitespace or an opening parenthesis).
 */
using System.Text.RegularExpressions;

namespace DrameVo.Data.Helpers;

public static partial class RestrictedQueryMacroHelper
{
    /// <summary>
    /// Returns false for null, empty or whitespace-only text. Otherwise it returns true at the
    /// first pattern that matches; the order only decides which checks are skipped. For example,
    /// "select * from t" gives false and "drop table t" gives true.
    /// </summary>
    public static bool QueryIsRestricted(string query)
    {
        // Flag any strings that contain the beginning of the #ADD, #ALTER, #APPEND, #BACKUP, #CREATE, #DELETE, #DROP, #EXEC, #INSERT, #TRUNCATE, #UPDATE statements
        // Note: Bypasses 'case' by capturing both forms
        return string.IsNullOrWhiteSpace(query) is false
               && (AddRegex().IsMatch(query)
                   || AlterRegex().IsMatch(query)
                   || AppendRegex().IsMatch(query)
                   || BackupRegex().IsMatch(query)
                   || CreateRegex().IsMatch(query)
                   || DeleteRegex().IsMatch(query)
                   || DropRegex().IsMatch(query)
                   || ExecRegex().IsMatch(query)
                   || InsertRegex().IsMatch(query)
                   || TruncateRegex().IsMatch(query)
                   || UpdateRegex().IsMatch(query));
    }


    /// <summary>
    /// At least one whitespace character must follow the keyword, so "ADD" at the very end of the
    /// text is not flagged.
    /// </summary>
    [GeneratedRegex(@"ADD\s+", RegexOptions.IgnoreCase)]
    private static partial Regex AddRegex();

    [GeneratedRegex(@"ALTER\s+", RegexOptions.IgnoreCase)]
    private static partial Regex AlterRegex();

    [GeneratedRegex(@"APPEND\s+", RegexOptions.IgnoreCase)]
    private static partial Regex AppendRegex();

    [GeneratedRegex(@"BACKUP\s+", RegexOptions.IgnoreCase)]
    private static partial Regex BackupRegex();

    [GeneratedRegex(@"CREATE\s+", RegexOptions.IgnoreCase)]
    private static partial Regex CreateRegex();

    [GeneratedRegex(@"DELETE\s+", RegexOptions.IgnoreCase)]
    private static partial Regex DeleteRegex();

    [GeneratedRegex(@"DROP\s+", RegexOptions.IgnoreCase)]
    private static partial Regex DropRegex();

    /// <summary>
    /// Matches "EXEC" or "EXECUTE" followed by whitespace or '(', so "exec(" is flagged without a
    /// space.
    /// </summary>
    [GeneratedRegex(@"EXEC(UTE)?[\s(]", RegexOptions.IgnoreCase)]
    private static partial Regex ExecRegex();

    [GeneratedRegex(@"INSERT\s+", RegexOptions.IgnoreCase)]
    private static partial Regex InsertRegex();

    [GeneratedRegex(@"TRUNCATE\s+", RegexOptions.IgnoreCase)]
    private static partial Regex TruncateRegex();

    [GeneratedRegex(@"UPDATE\s+", RegexOptions.IgnoreCase)]
    private static partial Regex UpdateRegex();
}
