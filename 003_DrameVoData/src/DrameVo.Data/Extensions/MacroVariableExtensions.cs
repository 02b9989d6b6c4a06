/*
 * Turns a live dictionary of workflow variables into JSON descriptions of each variable, and reads
 * those descriptions back for display. A snapshot is copied first, then EncodeVariables runs in
 * one of two modes. The truncated view includes every variable, with its value capped at 1000
 * characters. The oversized view keeps only variables whose full length exceeds 1000, under a
 * shared character budget. StringifyCapped and CappedStringWriter produce the capped text while
 * still counting the full length, and GetVariableDisplayDetails classifies a stored value as a
 * JSON list, a JSON table, a semicolon/caret table or plain text and counts its rows.
 */
#nullable enable

using System.Text;
using System.Text.Json;
using DrameVo.Data.Enums;
using DrameVo.Data.Helpers;
using Newtonsoft.Json;

namespace DrameVo.Data.Extensions;

public static class MacroVariableExtensions
{
    /// <summary>
    /// Per-value cap in the truncated view. It is also the length a value must exceed to appear in
    /// the oversized view, and the floor on the per-variable cap once the aggregate budget runs
    /// low.
    /// </summary>
    public const int VariableValueMaxCharacters = 1000;

    /// <summary>
    /// Per-variable cap in the oversized view before the aggregate budget below is applied.
    /// </summary>
    public const int OversizedVariableMaxCharacters = 10_000_000;

    /// <summary>
    /// Cap applied to each oversized value only after the first serialization attempt has thrown.
    /// </summary>
    private const int FallbackOversizedMaxCharacters = 100_000;

    /// <summary>
    /// Total captured characters allowed across all variables in one oversized encoding.
    /// </summary>
    private const long MaxAggregateOversizedCharacters = 8_000_000;

    /// <summary>
    /// These three exact names are flagged internal, yet GetVariablesList still returns them.
    /// </summary>
    public const string BatchIndexName = "BatchIndex";

    public const string BatchSizeName = "BatchSize";

    public const string BatchVariableName = "BatchVariable";
    /// <summary>
    /// Key prefixes, compared case-insensitively, that mark loop bookkeeping variables as internal.
    /// </summary>
    private const string ForEachIteratorName = "Iterator_";
    private const string WhileStateName = "WhileState_";

    private static readonly System.Text.Json.JsonSerializerOptions _options = new()
    {
        WriteIndented = true,
    };

    /// <summary>
    /// Takes a snapshot of a live variable dictionary so callers don't race with
    /// concurrent workflow mutations.
    /// </summary>
    private static KeyValuePair<string, object?>[] TakeSnapshot(Dictionary<string, object?> variableDictionary)
    {
        // Copying to an array means later encoding never enumerates the live dictionary. If the
        // copy throws, for instance because the dictionary changed during enumeration, one retry
        // is made, and a second failure yields an empty snapshot.
        try
        {
            return variableDictionary.ToArray();
        }
        catch
        {
            try
            {
                return variableDictionary.ToArray();
            }
            catch
            {
                return System.Array.Empty<KeyValuePair<string, object?>>();
            }
        }
    }

    /// <summary>
    /// Both views are encoded from one shared snapshot so they describe the same state. The first
    /// element holds only oversized variables and the second holds every variable, truncated.
    /// </summary>
    public static (string oversizedVariables, string truncatedVariables) SnapshotVariables(this Dictionary<string, object?> variableDictionary)
    {
        var snapshot = TakeSnapshot(variableDictionary);
        return (EncodeVariables(snapshot, overSizedOnly: true), EncodeVariables(snapshot, overSizedOnly: false));
    }

    private static string EncodeVariables(KeyValuePair<string, object?>[] snapshot, bool overSizedOnly)
    {
        var representation = new MacroVariableRepresentation();
        var totalOversizedChars = 0L;
        foreach (var variableKvp in snapshot)
        {
            var maxChars = overSizedOnly ? OversizedVariableMaxCharacters : VariableValueMaxCharacters;
            if (overSizedOnly)
            {
                // Budget example: at the start the cap is min(10,000,000, 8,000,000) = 8,000,000.
                // After 7,999,400 captured characters the remaining 600 is raised to the 1000
                // floor, so the next variable is still captured up to 1000 characters, and a
                // negative remainder also gives 1000.
                var remainingBudget = MaxAggregateOversizedCharacters - totalOversizedChars;
                maxChars = (int)System.Math.Min(maxChars, System.Math.Max(VariableValueMaxCharacters, remainingBudget));
            }

            var (stringValue, originalLength) = variableKvp.Value.StringifyCapped(maxChars);

            // Short variables are still stringified but dropped here, so the oversized view lists
            // only values that the truncated view had to cut.
            if (overSizedOnly && originalLength <= VariableValueMaxCharacters)
            {
                continue;
            }

            // Counts captured characters, not original length, so the budget tracks how much text
            // the JSON will actually hold.
            totalOversizedChars += stringValue.Length;

            // A variable is internal when its key starts with one of the loop, copy-output, brand
            // or embed prefixes or equals a batch name. IsTruncated compares the full length with
            // the cap used for this variable, so in the oversized view it reflects the budgeted
            // cap.
            representation.Variables.Add(new MacroVariableDetails
            {
                IsInternal = variableKvp.Key.StartsWith(ForEachIteratorName, StringComparison.OrdinalIgnoreCase)
                              || variableKvp.Key.StartsWith(WhileStateName, StringComparison.OrdinalIgnoreCase)
                              || variableKvp.Key.StartsWith(FileSystemHelper.CopyOutputFilesInternalVariablePrefix, StringComparison.OrdinalIgnoreCase)
                              || variableKvp.Key.StartsWith(InternalVariableNameHelpers.ApplyBrandMacroInternalVariable, StringComparison.OrdinalIgnoreCase)
                              || variableKvp.Key.StartsWith(XmlEmbedHelper.XlsxEmbedInWordInternalVariablePrefix, StringComparison.OrdinalIgnoreCase)
                              || variableKvp.Key.StartsWith(XmlEmbedHelper.XlsxEmbedInPowerPointInternalVariablePrefix, StringComparison.OrdinalIgnoreCase)
                              || variableKvp.Key == BatchIndexName
                              || variableKvp.Key == BatchSizeName
                              || variableKvp.Key == BatchVariableName,
                IsTruncated = originalLength > maxChars,
                OriginalLength = originalLength,
                Type = variableKvp.Value.GetHumanReadableType(),
                Value = stringValue,
                VariableName = variableKvp.Key,
            });
        }

        // Only the oversized view has a fallback; in the truncated view a serialization exception
        // propagates to the caller.
        try
        {
            return System.Text.Json.JsonSerializer.Serialize(representation, _options);
        }
        catch (System.Exception) when (overSizedOnly)
        {
            // Fallback: values over 100,000 characters are cut to 100,000 and flagged truncated,
            // then serialization is retried. If that also fails, an empty representation is
            // serialized so the caller still gets valid JSON.
            foreach (var detail in representation.Variables)
            {
                if (detail.Value?.Length > FallbackOversizedMaxCharacters)
                {
                    detail.IsTruncated = true;
                    detail.Value = detail.Value[..FallbackOversizedMaxCharacters];
                }
            }

            try
            {
                return System.Text.Json.JsonSerializer.Serialize(representation, _options);
            }
            catch
            {
                return System.Text.Json.JsonSerializer.Serialize(new MacroVariableRepresentation(), _options);
            }
        }
    }

    /// <summary>
    /// Stringify a value with an upper bound on how many characters are captured. Returns the captured
    /// string plus the logical length of the full serialised value so callers can report accurate
    /// original-length numbers.
    /// </summary>
    private static (string stringValue, int totalLength) StringifyCapped(this object? value, int maxChars)
    {
        // Null becomes an empty value with length 0.
        if (value is null)
        {
            return (string.Empty, 0);
        }

        // JSON containers are written indented through a CappedStringWriter, so only the first
        // maxChars characters are kept in memory while the full length is counted.
        if (value is Newtonsoft.Json.Linq.JContainer jContainer)
        {
            using var writer = new CappedStringWriter(maxChars);
            using (var jsonWriter = new Newtonsoft.Json.JsonTextWriter(writer) { Formatting = Newtonsoft.Json.Formatting.Indented })
            {
                jContainer.WriteTo(jsonWriter);
            }

            return (writer.GetCapturedString(), writer.TotalLengthClampedToInt);
        }

        if (value is string stringValue)
        {
            var clamped = stringValue.Length <= maxChars ? stringValue : stringValue[..maxChars];
            return (clamped, stringValue.Length);
        }

        // Other values are converted with ToString in full and then cut, so their whole text is
        // built before capping; a null ToString result counts as empty.
        var fallback = value.ToString() ?? string.Empty;
        return (fallback.Length <= maxChars ? fallback : fallback[..maxChars], fallback.Length);
    }

    public static string OversizedVariables(this Dictionary<string, object?> variableDictionary)
    {
        return EncodeVariables(TakeSnapshot(variableDictionary), overSizedOnly: true);
    }

    public static string TruncatedVariables(this Dictionary<string, object?> variableDictionary)
    {
        return EncodeVariables(TakeSnapshot(variableDictionary), overSizedOnly: false);
    }

    /// <summary>
    /// Matches the type names GetHumanReadableType yields for JArray and JObject, ignoring case; a
    /// null variable or a blank type gives false.
    /// </summary>
    public static bool TypeIsJArrayOrJObject(this MacroVariableDetails variable)
    {
        return !string.IsNullOrWhiteSpace(variable?.Type) && (variable.Type.Equals("JArray", StringComparison.OrdinalIgnoreCase) || variable.Type.Equals("JObject", StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Row count per display type: a JSON list counts its elements, a JSON array table counts table
    /// rows, and a JSON object table counts table rows after the first. A legacy table counts
    /// ';'-separated rows. A blank value or any exception while parsing gives Regular with 1.
    /// </summary>
    public static MacroVariableDisplayDetails GetVariableDisplayDetails(this MacroVariableDetails variable)
    {
        if (string.IsNullOrWhiteSpace(variable?.Value))
        {
            return new MacroVariableDisplayDetails(VariableDisplayType.Regular, 1);
        }

        try
        {
            var displayType = variable.GetVariableDisplayType();

            return displayType switch
            {
                VariableDisplayType.JArrayList => new MacroVariableDisplayDetails(displayType, Newtonsoft.Json.Linq.JArray.Parse(variable.Value).Count),
                VariableDisplayType.JArrayTable => new MacroVariableDisplayDetails(displayType, Newtonsoft.Json.Linq.JArray.Parse(variable.Value).ToJTokenTable().Count),
                VariableDisplayType.JObjectTable => new MacroVariableDisplayDetails(displayType, Newtonsoft.Json.Linq.JArray.Parse(variable.Value).ToJTokenTable().Skip(1).Count()),
                VariableDisplayType.LegacyTable => new MacroVariableDisplayDetails(displayType, variable.Value.Split(';').Length),
                _ => new MacroVariableDisplayDetails(displayType, 1),
            };
        }
        catch
        {
        }

        return new MacroVariableDisplayDetails(VariableDisplayType.Regular, 1);
    }

    /// <summary>
    /// Only a Type of exactly "JArray" (case-sensitive) is tried as JSON, checked as an array
    /// table, then an object table, then a list. If parsing throws, the value falls through to the
    /// legacy test.
    /// </summary>
    private static VariableDisplayType GetVariableDisplayType(this MacroVariableDetails variable)
    {
        if (string.IsNullOrWhiteSpace(variable?.Value))
        {
            return VariableDisplayType.Regular;
        }

        try
        {
            try
            {
                if (variable.Type == "JArray")
                {
                    var jArray = Newtonsoft.Json.Linq.JArray.Parse(variable.Value);

                    if (jArray != null)
                    {
                        if (jArray.IsJArrayTable())
                        {
                            return VariableDisplayType.JArrayTable;
                        }

                        if (jArray.IsJObjectTable())
                        {
                            return VariableDisplayType.JObjectTable;
                        }

                        return jArray.IsList() ? VariableDisplayType.JArrayList : VariableDisplayType.Regular;
                    }
                }
            }
            catch
            {
            }

            // Legacy table: rows are split on ';' and columns on '^', and every row must have the
            // same column count. "a^b;c^d" has two rows of two and is a LegacyTable, while
            // "a^b;c^d;" adds an empty last row with one column, so it is Regular.
            if (variable.Value.Contains(';') && variable.Value.Contains('^'))
            {
                var rows = variable.Value.Split(';');

                var maxColCount = 0;

                foreach (var row in rows)
                {
                    var cols = row.Split('^');

                    if (cols.Length > maxColCount)
                    {
                        maxColCount = cols.Length;
                    }
                }

                return rows.All(row => row.Split('^').Length == maxColCount) ? VariableDisplayType.LegacyTable : VariableDisplayType.Regular;
            }

            return VariableDisplayType.Regular;
        }
        catch
        {
            return VariableDisplayType.Regular;
        }
    }

    /// <summary>
    /// For a generic type, List&lt;string&gt; prints as
    /// "System.Collections.Generic.List`1[System.String]" and the replacements turn it into
    /// "List&lt;String&gt;". Non-generic types give their short name, and a JValue adds its token
    /// type, such as "JValue (String)". Null gives "null" and any exception gives "Unknown".
    /// </summary>
    private static string GetHumanReadableType(this object? theObject)
    {
        try
        {
            var theType = theObject?.GetType();

            if (theType == null)
            {
                return "null";
            }

            if (!theType.IsGenericType)
            {
                return theObject is Newtonsoft.Json.Linq.JValue jValue ? $"{theType.Name} ({jValue.Type})" : theType.Name;
            }

            if (theType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                return Nullable.GetUnderlyingType(theType)?.Name ?? "null";
            }

            return theType.UnderlyingSystemType.ToString()
                .Replace("[", "<", StringComparison.Ordinal)
                .Replace("]", ">", StringComparison.Ordinal)
                .Replace("[", "<", StringComparison.Ordinal)
                .Replace("System.", string.Empty, StringComparison.Ordinal)
                .Replace("Collections.Generic.", string.Empty, StringComparison.Ordinal)
                .Replace("Newtonsoft.Json.Linq.", string.Empty, StringComparison.Ordinal)
                .Replace("`1", string.Empty, StringComparison.Ordinal);
        }
        catch
        {
        }

        return "Unknown";
    }

    /// <summary>
    /// TextWriter that captures up to a maximum number of characters and drops the rest,
    /// while continuing to count the full logical length of everything written. Lets callers
    /// serialise a container of any size without holding the whole thing in memory.
    /// </summary>
    private sealed class CappedStringWriter : System.IO.TextWriter
    {
        private readonly int _maxChars;

        private readonly System.Text.StringBuilder _builder;

        /// <summary>
        /// Counts every character written, including dropped ones, as a long so very large writes
        /// do not overflow; TotalLengthClampedToInt clamps it to int.MaxValue for callers.
        /// </summary>
        private long _total;

        public CappedStringWriter(int maxChars)
        {
            _maxChars = maxChars;
            _builder = new System.Text.StringBuilder();
        }

        /// <summary>
        /// Reported only to satisfy TextWriter; characters go straight into the StringBuilder.
        /// </summary>
        public override System.Text.Encoding Encoding => System.Text.Encoding.Unicode;

        public int TotalLengthClampedToInt => (int)System.Math.Min(_total, int.MaxValue);

        public string GetCapturedString() => _builder.ToString();

        /// <summary>
        /// Single characters, strings and char-array slices all follow the same rule: append only
        /// while _total is under _maxChars, and always add the full count to _total.
        /// </summary>
        public override void Write(char value)
        {
            if (_total < _maxChars)
            {
                _builder.Append(value);
            }

            _total++;
        }

        public override void Write(string? value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            // Example: with _maxChars 1000 and _total 990, a 25-character string appends its first
            // 10 characters and _total becomes 1015.
            var remainingCapacity = _maxChars - _total;
            if (remainingCapacity > 0)
            {
                _builder.Append(remainingCapacity >= value.Length ? value : value[..(int)remainingCapacity]);
            }

            _total += value.Length;
        }

        public override void Write(char[] buffer, int index, int count)
        {
            if (count <= 0)
            {
                return;
            }

            var remainingCapacity = _maxChars - _total;
            if (remainingCapacity > 0)
            {
                _builder.Append(buffer, index, (int)System.Math.Min(remainingCapacity, count));
            }

            _total += count;
        }
    }
}
