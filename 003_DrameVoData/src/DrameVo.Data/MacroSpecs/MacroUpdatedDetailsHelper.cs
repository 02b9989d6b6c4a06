using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using DrameVo.Data.Extensions;

namespace DrameVo.Data.MacroSpecs;

public static class MacroUpdatedDetailsHelper
{
    public const int MaxEntries = 5;

    /// <summary>
    /// Days since the macro's recorded date for which it is still considered "updated".
    /// </summary>
    public const int DaysMacroConsideredUpdated = 31;

    /// <summary>
    /// WhenWritingNull keeps missing dates and versions out of the stored JSON. On reading, absent
    /// members stay null.
    /// </summary>
    private static readonly JsonSerializerOptions _jsonOptions = new()
    {
        TypeInfoResolver = new DefaultJsonTypeInfoResolver(),
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    /// <summary>
    /// Parses a version string of the form "{major}.{minor}.{…}" into its first two components.
    /// Returns nulls if the string is empty or the first two components aren't non-negative integers.
    /// </summary>
    public static (int? Major, int? Minor) ParseVersion(string? version)
    {
        if (string.IsNullOrWhiteSpace(version))
            return (null, null);

        // "3.12.1" gives (3, 12). "3", "3.x" and "-1.2" all give (null, null), because a negative
        // component fails the range check after parsing.
        var parts = version.Split('.');
        if (parts.Length >= 2 &&
            int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var major) &&
            int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var minor) &&
            major >= 0 && minor >= 0)
        {
            return (major, minor);
        }

        return (null, null);
    }

    /// <summary>
    /// Serializes history entries to the JSON array string stored in MacroSpec.WhatsNew.
    /// Returns an empty string when there are no entries.
    /// </summary>
    public static string Serialize(IReadOnlyCollection<MacroUpdatedDetails>? entries)
    {
        if (entries is null || entries.Count == 0)
            return string.Empty;

        // A serialization failure returns the same empty string as having no entries, so callers
        // cannot tell the two apart.
        try
        {
            return JsonSerializer.Serialize(entries, _jsonOptions);
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Deserializes the JSON array string stored in MacroSpec.WhatsNew.
    /// Unparseable or non-JSON-array input returns an empty list.
    /// </summary>
    public static List<MacroUpdatedDetails> Deserialize(string? json)
    {
        // The '[' check sends legacy plain-text values straight to an empty list without parsing.
        // GetHistory relies on this to recognise them.
        if (string.IsNullOrWhiteSpace(json) || !json.TrimStart().StartsWith('['))
            return [];

        try
        {
            // A malformed array, or elements of the wrong shape, are caught below and yield an
            // empty list.
            return JsonSerializer.Deserialize<List<MacroUpdatedDetails>>(json, _jsonOptions)
                   ?? [];
        }
        catch
        {
            return [];
        }
    }

    /// <summary>
    /// Returns the macro's update history as a list, sorted most recent first.
    /// A macro carrying a legacy plain-text WhatsNew value (not a JSON array) is surfaced as
    /// a single entry dated to the last time the macro was updated.
    /// </summary>
    public static List<MacroUpdatedDetails> GetHistory(MacroSpec? macroSpec)
    {
        if (macroSpec is null)
            return [];

        var entries = Deserialize(macroSpec.WhatsNew);

        // The second '[' check separates legacy text from a JSON array that was empty or failed to
        // parse. Those return an empty history rather than raw JSON shown as a description.
        if (entries.Count == 0 &&
            !string.IsNullOrWhiteSpace(macroSpec.WhatsNew) &&
            !macroSpec.WhatsNew.TrimStart().StartsWith('['))
        {
            return
            [
                new MacroUpdatedDetails
                {
                    // Date is null when the macro has no UpdatedOnDateTime.
                    Date = macroSpec.UpdatedOnDateTime is { } updated ? DateOnly.FromDateTime(updated) : null,
                    Description = macroSpec.WhatsNew
                }
            ];
        }

        return SortDescending(entries);
    }

    /// <summary>
    /// Sorts entries most recent first: by date descending, then by version descending (major, then minor).
    /// Entries with missing or unparseable date/version sort last.
    /// </summary>
    public static List<MacroUpdatedDetails> SortDescending(IEnumerable<MacroUpdatedDetails>? entries)
    {
        if (entries is null)
            return [];

        // Missing values map to DateOnly.MinValue and -1, which sit at or below any stored date
        // and any version ParseVersion accepts, so they sort last. For entries sharing a date,
        // versions 2.10, 2.9 and none sort in that order.
        return entries
            .OrderByDescending(e => e.Date ?? DateOnly.MinValue)
            .ThenByDescending(e => e.VersionMajor ?? -1)
            .ThenByDescending(e => e.VersionMinor ?? -1)
            .ToList();
    }

    /// <summary>
    /// True while a history entry matches the documented {major, minor} version or sits within
    /// the 31-day window since the recorded update date.
    /// </summary>
    public static bool IsCurrentlyUpdated(IEnumerable<MacroUpdatedDetails>? history, int appMajor, int appMinor, DateOnly today)
    {
        // A null or empty history is never updated. Otherwise, a version match counts whatever the
        // entry's date.
        return history is not null && history.Any(e =>
        {
            if (e.VersionMajor == appMajor && e.VersionMinor == appMinor)
                return true;

            // The window is inclusive at both ends, and future dates never count. With
            // DaysMacroConsideredUpdated = 31, a difference of 0 to 31 days qualifies, while 32 or
            // -1 does not.
            return e.Date is { } date && (today.DayNumber - date.DayNumber) is var diff && diff >= 0 && diff <= DaysMacroConsideredUpdated;
        });
    }

    public static bool IsCurrentlyUpdated(IEnumerable<MacroUpdatedDetails>? history)
    {
        // The version comes from VersionExtensions.GetVersionComponents, and today is taken in
        // UTC, so the 31-day boundary follows UTC midnight rather than local time.
        var (appMajor, appMinor) = VersionExtensions.GetVersionComponents();
        return IsCurrentlyUpdated(history, appMajor, appMinor, DateOnly.FromDateTime(DateTime.UtcNow));
    }
}
