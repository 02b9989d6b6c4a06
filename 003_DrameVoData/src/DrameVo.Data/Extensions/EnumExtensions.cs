using DrameVo.Data.Attributes;
using DrameVo.Data.Constants;
using Newtonsoft.Json.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Nodes;

namespace DrameVo.Data.Extensions
{
    /// <summary>
    /// Reflection helpers that read attributes off enum fields. Most find the field by the value's
    /// ToString() name, so flag combinations and undefined numeric values match no field.
    /// </summary>
    [SuppressMessage("SonarLint", "S3011:Reflection should not be used to increase accessibility of classes, methods, or fields", Justification = "Passes in a known Enum at Runtime, can't be unaccessible to create. Rule: avoid having to wrestle with reflection.")]
    public static class EnumExtensions
    {
        /// <summary>
        /// Drops members by name, compared case-insensitively through ToUpperInvariant. For
        /// example, "None", "Unknown", "AllAsJson" and "AllAsJObject" are all left out.
        /// </summary>
        public static List<T> AllValuesExceptJsonJObjectUnknownNone<T>()
        {
            return Enum.GetValues(typeof(T))
                        .Cast<T>()
                        .Where(v => v?.ToString()?.ToUpperInvariant() is not "UNKNOWN" and not "ALLASJSON" and not "ALLASJOBJECT" and not "NONE")
                        .Select(v => v)
                        .ToList();
        }

        public static List<T> AllValuesExceptExcludedOrDeprecatedUnknown<T>()
            where T : Enum
        {
            // A member is left out if it has ExcludeEnum, either deprecation attribute, or the
            // name "UNKNOWN" in any case.
            return Enum.GetValues(typeof(T))
                        .Cast<T>()
                        .Where(v => !EnumValueHasExcludeEnumAttribute(v) && !EnumValueHasDeprecatedAttribute(v) && !v.ToString().Equals("UNKNOWN", StringComparison.OrdinalIgnoreCase))
                        .ToList();
        }

        /// <summary>
        /// Returns the Name of the property on the Object if the ObjectPropertyName Attribute is present, otherwise returns Enum's ToString().
        /// </summary>
        /// <typeparam name="T">This extension will work on any Enum object.</typeparam>
        /// <param name="value">An Enum value.</param>
        /// <returns>
        /// Returns the Name of the property on the Object if the ObjectPropertyName Attribute is present, otherwise returns Enum's
        /// ToString()
        /// </returns>
        public static string? GetPropertyNameByEnumOrOverride(this Enum value)
        {
            return value.GetEnumObjectPropertyAttributeValue() ?? value.ToString();
        }

        /// <summary>
        /// Returns the Name and LegacyName of the property on the Object if the ObjectPropertyName Attribute is present, otherwise returns empty tuple
        /// </summary>
        /// <param name="value">An Enum value.</param>
        /// <returns>
        /// Returns the Name and Legacy Name of the property on the Object if both are present, otherwise returns a tuple of empty strings
        /// </returns>
        [SuppressMessage("Major Code Smell", "S2486:Generic exceptions should not be ignored", Justification = "If any issue, just ignore the issue and leave the result as is")]
        [SuppressMessage("Maintainability", "CA1031:Do not catch general exception types", Justification = "If any issue, just ignore the issue and leave the result as is")]
        [SuppressMessage("SonarLint", "S2486:Generic exceptions should not be ignored", Justification = "If any issue, just ignore the issue and leave the result as is")]
        public static (string From, string To) GetPropertyToLegacyPropertyNameMapping(this Enum value)
        {
            // Any exception while reading attributes gives the same empty pair as a missing
            // attribute, so callers never see a throw.
            try
            {
                var propertyName = value.GetEnumObjectPropertyAttributeValue();
                // Both names must be present. A property name with no legacy name still gives an
                // empty pair.
                if (propertyName != null)
                {
                    var legacyPropertyName = value.GetEnumObjectPropertyAttributeLegacyValue();
                    if (legacyPropertyName != null)
                    {
                        return (propertyName, legacyPropertyName);
                    }
                }

                return (string.Empty, string.Empty);
            }
            catch
            {
                return (string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Returns the ObjectPropertyName Attribute Value if the attribute is present, otherwise null.
        /// </summary>
        /// <param name="value">An Enum value.</param>
        /// <returns>
        /// Returns the Name of the property on the Object if the ObjectPropertyName Attribute is present, otherwise returns null
        /// </returns>
        public static string? GetEnumObjectPropertyAttributeValue(this Enum value)
        {
            // A null value, or a name with no matching field (such as "A, B" for combined flags),
            // gives null instead of throwing.
            var fi = value?.GetType().GetField(value.ToString());

            if (fi == null)
            {
                return null;
            }

            var attributes = (Attributes.ObjectPropertyNameAttribute[]?)fi.GetCustomAttributes(typeof(Attributes.ObjectPropertyNameAttribute), false);

            // Only the first attribute is read. Inherited attributes are not searched.
            if (attributes?.Length is null or 0)
            {
                return null;
            }

            return attributes[0].PropertyName;
        }

        /// <summary>
        /// Returns the ObjectPropertyName "Legacy" Attribute Value if the attribute is present, otherwise null.
        /// </summary>
        /// <param name="value">An Enum value.</param>
        /// <returns>
        /// Returns the Legacy Name of the property on the Object if the ObjectPropertyName Attribute is present, otherwise returns null
        /// </returns>
        public static string? GetEnumObjectPropertyAttributeLegacyValue(this Enum value)
        {
            var fi = value?.GetType().GetField(value.ToString());

            if (fi == null)
            {
                return null;
            }

            var attributes = (Attributes.ObjectPropertyNameAttribute[]?)fi.GetCustomAttributes(typeof(Attributes.ObjectPropertyNameAttribute), false);

            if (attributes?.Length is null or 0)
            {
                return null;
            }

            return attributes[0].LegacyPropertyName;
        }

        public static string GetPreferredEnumValue(this Enum value)
        {
            var fi = value?.GetType().GetField(value.ToString());
            // A value with no matching field or no EnumDeprecated attribute falls through to its
            // own name.
            var deprecatedAttribs = (Attributes.EnumDeprecatedAttribute[]?)fi?.GetCustomAttributes(typeof(Attributes.EnumDeprecatedAttribute), false);

            var deprecatedAttribute = deprecatedAttribs?.FirstOrDefault();

            if (deprecatedAttribute != null)
            {
                return deprecatedAttribute.Preferred;
            }

            return value?.ToString() ?? string.Empty;
        }

        public static bool EnumValueHasExcludeEnumAttribute(this Enum value)
        {
            var fi = value?.GetType().GetField(value.ToString());
            var attributes = (Attributes.ExcludeEnumAttribute[]?)fi?.GetCustomAttributes(typeof(Attributes.ExcludeEnumAttribute), false);

            return attributes?.Length > 0;
        }

        public static bool EnumValueHasDeprecatedAttribute(this Enum value)
        {
            var fi = value?.GetType().GetField(value.ToString());
            // Either MacroDeprecated or EnumDeprecated counts as deprecated.
            var attributes = (MacroDeprecatedAttribute[]?)fi?.GetCustomAttributes(typeof(MacroDeprecatedAttribute), false);

            if (attributes?.Length > 0)
            {
                return true;
            }

            var deprecatedAttribs = (Attributes.EnumDeprecatedAttribute[]?)fi?.GetCustomAttributes(typeof(Attributes.EnumDeprecatedAttribute), false);
            if (deprecatedAttribs?.Length > 0)
            {
                return true;
            }

            return false;
        }

        public static string GetEnumDescription(this Enum value)
        {
            var fi = value?.GetType().GetField(value.ToString());

            if (fi == null)
            {
                // Combined or undefined values have no field, so their ToString() text is returned
                // as is.
                return value?.ToString() ?? string.Empty;
            }

            var attributes = (DescriptionAttribute[]?)fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes is null or { Length: 0 })
            {
                return value!.ToString();
            }

            return attributes[0].Description;
        }

        /// <summary>
        /// T must be an enum with an int underlying type, or the unboxing cast throws. Members that
        /// share a value make Add throw on the duplicate key.
        /// </summary>
        public static IDictionary<int, string> ConvertToDictionary<T>()
            where T : struct
        {
            var dictionary = new Dictionary<int, string>();
            var type = (typeof(T));

            foreach (var value in Enum.GetValues(type))
            {
                var key = (int)value;
                dictionary.Add(key, value?.ToString() ?? string.Empty);
            }

            return dictionary;
        }

        public static string AsMacro(this ReportMacroType reportMacroType)
        {
            // Underscores become dots and the name is wrapped, so Foo_Bar becomes "[Foo.Bar:]".
            return $"[{reportMacroType.ToString().Replace('_', '.')}:]";
        }

        public static List<DrameVoHelpTopic> GetHelpTopics(this ReportMagicHelpCategory category)
        {
            // None and deprecated topics are never returned.
            return Enum.GetValues<DrameVoHelpTopic>()
                .Where(t => t != DrameVoHelpTopic.None)
                .Where(t => !t.IsDeprecated())
                .Where(t =>
                {
                    var memInfo = typeof(DrameVoHelpTopic).GetMember(t.ToString());
                    var attributes = memInfo[0].GetCustomAttributes(typeof(ReportMagicHelpCategoryAttribute), false);
                    // A topic with no category attribute, or more than one, belongs to no
                    // category.
                    if (attributes.Length is not 1)
                    {
                        return false;
                    }

                    var attrib = (ReportMagicHelpCategoryAttribute)attributes[0];
                    return category == attrib.Category;
                })
                .ToList();
        }

        public static string GetHumanReadableEnumValues<T>()
        {
            return Enum.GetValues(typeof(T))
                    .Cast<T>()
                    .Select(v => v?.ToString() ?? string.Empty)
                    .OrderBy(v => v)
                    .ToHumanReadableString("'", ", ", " or ");
        }

        /// <typeparam name="T">The generic enum type</typeparam>
        public static List<T> GetEnumValues<T>()
            where T : struct, Enum
        {
            return Enum.GetValues<T>().ToList();
        }

        /// <param name="except">A list of enum values to exclude</param>
        /// <typeparam name="T">The generic enum type</typeparam>
        public static ReadOnlyCollection<string> AllNamesExcept<T>(ReadOnlyCollection<T> except)
        {
            // The array cast needs T to be an enum type. Names are returned in Enum.GetValues
            // order.
            return ((T[])Enum.GetValues(typeof(T)))
                .Where(v => !except.Contains(v))
                .Select(v => v?.ToString() ?? "")
                .ToList().AsReadOnly();
        }

        /// <summary>
        /// Converters a GraphDataAggregation enum to a "Supported" advanced aggregation enum for Data Methods.
        /// </summary>
        public static AdvancedAggregation ToSupportedAdvancedAggregation(this DrameVo.Data.Enums.InterLineGraphDataAggregation graphDataAggregation)
        {
            // Every member needs its own arm here. A member added to InterLineGraphDataAggregation
            // without one throws ArgumentOutOfRangeException.
            return graphDataAggregation switch
            {
                DrameVo.Data.Enums.InterLineGraphDataAggregation.All => AdvancedAggregation.All,
                DrameVo.Data.Enums.InterLineGraphDataAggregation.Count => AdvancedAggregation.Count,
                DrameVo.Data.Enums.InterLineGraphDataAggregation.First => AdvancedAggregation.First,
                DrameVo.Data.Enums.InterLineGraphDataAggregation.Last => AdvancedAggregation.Last,
                DrameVo.Data.Enums.InterLineGraphDataAggregation.Max => AdvancedAggregation.Max,
                DrameVo.Data.Enums.InterLineGraphDataAggregation.Mean => AdvancedAggregation.Mean,
                DrameVo.Data.Enums.InterLineGraphDataAggregation.Min => AdvancedAggregation.Min,
                DrameVo.Data.Enums.InterLineGraphDataAggregation.Sum => AdvancedAggregation.Sum,
                _ => throw new ArgumentOutOfRangeException(nameof(graphDataAggregation), graphDataAggregation, "Invalid GraphDataAggregation value."),
            };
        }
    }
}
