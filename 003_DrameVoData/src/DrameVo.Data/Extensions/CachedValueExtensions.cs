using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Globalization;

namespace DrameVo.Data.Extensions
{
    /// <summary>
    /// Helpers for applying / reading the typed-value representation (<see cref="CachedValue.Value"/>
    /// + <see cref="CachedValue.ValueType"/>) on <see cref="CachedValue"/> instances.
    /// Also exposes small static helpers (JS literal escaping, accessibility resolution).
    /// </summary>
    public static class CachedValueExtensions
    {
        /// <summary>
        /// Writes a value to this <see cref="CachedValue"/>, populating both <see cref="CachedValue.Value"/>
        /// (the cast string representation) and <see cref="CachedValue.ValueType"/> (the typed enum
        /// discriminator). Pass <c>null</c> to clear the value.
        /// </summary>
        /// <param name="cachedValue">The entity to write to.</param>
        /// <param name="value">The CLR value to cast and store, or <c>null</c> to clear.</param>
        public static void SetTypedValue(this CachedValue cachedValue, object value)
        {
            // ValueType and Value are both written from one tuple so they never disagree. Passing
            // null sets Value to null and ValueType to String, which GetTypedValue reads as "no
            // value".
            ArgumentNullException.ThrowIfNull(cachedValue);
            var (valueType, serialized) = GetTypedRepresentation(value);
            cachedValue.ValueType = valueType;
            cachedValue.Value = serialized;
        }

        /// <summary>
        /// Reads the typed value out of this <see cref="CachedValue"/> from the typed columns.
        /// </summary>
        /// <param name="cachedValue">The entity to read from.</param>
        /// <returns>
        /// The CLR value (one of string, long, double, decimal, bool, DateTime, DateTimeOffset,
        /// Guid, JObject, or JArray), or <c>null</c> if no typed value is present.
        /// </returns>
        /// <exception cref="FormatException">
        /// Thrown when the persisted value cannot be parsed as its declared <see cref="CachedValueType"/>.
        /// </exception>
        public static object GetTypedValue(this CachedValue cachedValue)
        {
            ArgumentNullException.ThrowIfNull(cachedValue);

            // A null Value means "no value" whatever ValueType holds, so the type is never
            // consulted for it. ParseAs also rejects null, so this check must come first.
            if (cachedValue.Value is not null)
                return ParseAs(cachedValue.Value, cachedValue.ValueType);

            return null;
        }

        /// <summary>
        /// Serializes a CLR value to a string that can be safely embedded as an inline
        /// JavaScript literal inside an HTML page, escaping the HTML-significant characters
        /// that JSON itself does not encode.
        /// </summary>
        /// <param name="value">
        /// The CLR value to serialize (string, number, bool, or a JSON-serializable object),
        /// or <see langword="null"/> for the JavaScript <c>null</c> literal.
        /// </param>
        /// <returns>A JavaScript-safe literal suitable for inline use in HTML.</returns>
        public static string ToJavaScriptLiteral(object value)
        {
            return JsonConvert.SerializeObject(value)
                .Replace("<", "\\u003c", StringComparison.Ordinal)
                .Replace(">", "\\u003e", StringComparison.Ordinal)
                .Replace("&", "\\u0026", StringComparison.Ordinal)
                .Replace("\u2028", "\\u2028", StringComparison.Ordinal)
                .Replace("\u2029", "\\u2029", StringComparison.Ordinal);
        }

        /// <summary>
        /// Resolves which row a predicate-based lookup should return when it matched more than
        /// one <see cref="CachedValue"/> with the same name from different sources.
        /// </summary>
        /// <param name="sameNameCandidates">Every cached value row sharing the target name.</param>
        /// <param name="reportScheduleId">
        /// The caller's attribution, used to disambiguate same-named rows persisted from different
        /// scheduled reports.
        /// </param>
        /// <returns>
        /// The single matching row, or <c>null</c> when no candidate is accessible to the caller
        /// (either zero candidates, or a cross-schedule ambiguity — in which case the caller should
        /// leave the reference unresolved rather than silently take the wrong report's value).
        /// </returns>
        public static CachedValue ResolveAccessible(
            this IEnumerable<CachedValue> sameNameCandidates,
            int reportScheduleId)
        {
            ArgumentNullException.ThrowIfNull(sameNameCandidates);

            // Only the last candidate seen and the last schedule match are kept. The counts alone
            // decide whether either of them is unambiguous.
            CachedValue any = null;
            CachedValue forCaller = null;
            int candidateCount = 0;
            int matchingScheduleCount = 0;

            // The sequence is enumerated once, so a deferred query runs only once.
            foreach (var candidate in sameNameCandidates)
            {
                candidateCount++;
                any = candidate;
                if (candidate.ReportScheduleId == reportScheduleId)
                {
                    matchingScheduleCount++;
                    forCaller = candidate;
                }
            }

            // With rows for schedules 5 and 7 and a caller on 5, the row for 5 wins. If two rows
            // match 5, the ambiguity falls through to the count rule and yields null because there
            // are two candidates. A lone row for schedule 9 is still returned to a caller on 5. An
            // empty sequence yields null.
            if (matchingScheduleCount == 1)
                return forCaller;

            // Exactly one candidate overall is safe to return even with no attribution match;
            // otherwise leave unresolved.
            return candidateCount == 1 ? any : null;
        }

        /// <summary>
        /// Maps a CLR value to its corresponding <see cref="CachedValueType"/> discriminator and
        /// the invariant-culture string representation to persist in the <see cref="CachedValue.Value"/>
        /// column. Recognizes the system scalars, <c>JObject</c>, <c>JArray</c>,
        /// <see cref="JValue"/> and <c>IEnumerable</c>. Unrecognized types fall back to
        /// <see cref="CachedValueType.String"/> via the type's <c>ToString()</c>.
        /// </summary>
        /// <param name="value">The CLR value to inspect, or <c>null</c>.</param>
        /// <returns>
        /// A tuple of (<see cref="CachedValueType"/>, serialized value). The serialized half is
        /// <c>null</c> when <paramref name="value"/> is <c>null</c> — meaning "no value".
        /// </returns>
        public static (CachedValueType valueType, string serialized) GetTypedRepresentation(object value)
        {
            // No value is stored as String with null text, which is the shape GetTypedValue treats
            // as empty.
            if (value is null)
                return (CachedValueType.String, null);

            // Arm order matters. string, JObject, JArray and JValue all implement IEnumerable, so
            // they must precede the IEnumerable arm. Every integer type up to long widens
            // losslessly into long; for example, uint.MaxValue 4294967295 fits. ulong.MaxValue
            // 18446744073709551615 goes to Decimal, which holds it exactly. The "o" format keeps
            // DateTime.Kind and the offset so ParseAs can restore them. A JValue wrapping null
            // unwraps to (String, null), i.e. no value. Dictionaries become JObject through
            // JToken.FromObject; other sequences become JArray.
            return value switch
            {
                string s => (CachedValueType.String, s),
                bool b => (CachedValueType.Boolean, b ? "true" : "false"),
                sbyte or byte or short or ushort or int or uint or long
                    => (CachedValueType.Integer, Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)),
                ulong ul => (CachedValueType.Decimal, ul.ToString(CultureInfo.InvariantCulture)), // ulong exceeds long
                float f => (CachedValueType.Double, f.ToString(CultureInfo.InvariantCulture)),
                double d => (CachedValueType.Double, d.ToString(CultureInfo.InvariantCulture)),
                decimal dec => (CachedValueType.Decimal, dec.ToString(CultureInfo.InvariantCulture)),
                DateTime dt => (CachedValueType.DateTime, dt.ToString("o", CultureInfo.InvariantCulture)),
                DateTimeOffset dto => (CachedValueType.DateTimeOffset, dto.ToString("o", CultureInfo.InvariantCulture)),
                Guid g => (CachedValueType.Guid, g.ToString("D")),
                JObject jObj => (CachedValueType.JObject, jObj.ToString(Formatting.None)),
                JArray jArr => (CachedValueType.JArray, jArr.ToString(Formatting.None)),
                JValue jVal => GetTypedRepresentation(jVal.Value), // unwrap and recurse
                IEnumerable enumerable => JToken.FromObject(enumerable) is JObject mapped
                    ? (CachedValueType.JObject, mapped.ToString(Formatting.None))
                    : (CachedValueType.JArray, JArray.FromObject(enumerable).ToString(Formatting.None)),
                _ => (CachedValueType.String, value.ToString()) // best-effort fallback
            };
        }

        /// <summary>
        /// Returns <see langword="true"/> when the value's string form parses cleanly as
        /// <paramref name="valueType"/>, <see langword="false"/> otherwise.
        /// </summary>
        public static bool CanParseAs(this string value, CachedValueType valueType)
        {
            // Only FormatException is caught, which covers every parse failure because ParseAs
            // wraps the others. A null value still throws ArgumentNullException from here.
            try { ParseAs(value, valueType); return true; }
            catch (FormatException) { return false; }
        }

        /// <summary>
        /// Parses the stored string representation back to its natural CLR type based on
        /// the declared <see cref="CachedValueType"/>. <see cref="CachedValueType.String"/>
        /// values are returned as-is (no parsing).
        /// </summary>
        /// <param name="value">The string representation to parse. Must not be null.</param>
        /// <param name="valueType">The declared type discriminator.</param>
        /// <returns>
        /// The interpretation of <paramref name="value"/> according to <paramref name="valueType"/>:
        /// <list type="bullet">
        /// <item><see cref="CachedValueType.String"/> → <c>string</c> (as-is)</item>
        /// <item><see cref="CachedValueType.Integer"/> → <c>long</c></item>
        /// <item><see cref="CachedValueType.Double"/> → <c>double</c></item>
        /// <item><see cref="CachedValueType.Decimal"/> → <c>decimal</c></item>
        /// <item><see cref="CachedValueType.Boolean"/> → <c>bool</c></item>
        /// <item><see cref="CachedValueType.DateTime"/> → <c>DateTime</c></item>
        /// <item><see cref="CachedValueType.DateTimeOffset"/> → <c>DateTimeOffset</c></item>
        /// <item><see cref="CachedValueType.Guid"/> → <c>Guid</c></item>
        /// <item><see cref="CachedValueType.JObject"/> → <c>JObject</c></item>
        /// <item><see cref="CachedValueType.JArray"/> → <c>JArray</c></item>
        /// </list>
        /// </returns>
        /// <exception cref="FormatException">
        /// Thrown when <paramref name="value"/> cannot be parsed as the declared
        /// <paramref name="valueType"/>. Also thrown when the declared type is one of the JSON
        /// kinds and the text is malformed JSON — the inner <see cref="Newtonsoft.Json.JsonReaderException"/>
        /// is preserved as <see cref="Exception.InnerException"/>.
        /// </exception>
        public static object ParseAs(string value, CachedValueType valueType)
        {
            // Checked outside the try block, so a null value surfaces as ArgumentNullException,
            // not FormatException.
            ArgumentNullException.ThrowIfNull(value);

            try
            {
                // String and any unlisted enum value return the text unchanged. Each parser
                // accepts the invariant format GetTypedRepresentation writes, such as
                // "true"/"false", ISO round-trip dates and "D" Guids.
                return valueType switch
                {
                    CachedValueType.Integer => long.Parse(value, CultureInfo.InvariantCulture),
                    CachedValueType.Double => double.Parse(value, CultureInfo.InvariantCulture),
                    CachedValueType.Decimal => decimal.Parse(value, CultureInfo.InvariantCulture),
                    CachedValueType.Boolean => bool.Parse(value),
                    CachedValueType.DateTime => DateTime.Parse(value, CultureInfo.InvariantCulture,
                                                                          DateTimeStyles.RoundtripKind),
                    CachedValueType.DateTimeOffset => DateTimeOffset.Parse(value, CultureInfo.InvariantCulture,
                                                                          DateTimeStyles.RoundtripKind),
                    CachedValueType.Guid => Guid.Parse(value),
                    CachedValueType.JObject => JObject.Parse(value),
                    CachedValueType.JArray => JArray.Parse(value),
                    _ => value // String
                };
            }
            catch (Exception ex) when (ex is not FormatException)
            {
                // The filter lets FormatException pass through unwrapped. Overflow (e.g.
                // "9223372036854775808" as Integer) and malformed JSON become FormatException with
                // the original as InnerException.
                throw new FormatException($"Could not parse '{value}' as {valueType}: {ex.Message}", ex);
            }
        }
    }
}
