/*
 * Turns System.Text.Json exception messages into plain-language guidance for whoever wrote the
 * configuration. GetUserFriendlyJsonErrorMessage tries its regex patterns in a fixed order:
 * unsupported member type, unmapped property, conversion with a single-segment path, bare "could
 * not be converted", then the Path/LineNumber syntax suffix. It returns on the first branch that
 * produces text, falling back to extracting a property and type, and finally to echoing the raw
 * message. Several branches look up a type by exact full name across every type in every loaded
 * assembly. They use it to list valid property names or enum names, or to build an array-item
 * schema through JsonSchemaHelper. The order matters because the later, looser patterns also match
 * messages the earlier ones handle.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Collections.Generic;
using DrameVo.Data.Extensions;
using DrameVo.Data.ReportJobVariables;

namespace DrameVo.Data.Helpers;

/// <summary>
/// Provides helper methods for generating user-friendly error messages from JSON deserialization exceptions.
/// </summary>
public static partial class JsonErrorMessageHelper
{
    /// <summary>
    /// Converts a JSON deserialization error message into a more user-friendly description.
    /// </summary>
    public static string GetUserFriendlyJsonErrorMessage(string message)
    {
        // Detect serialization of unsupported delegate types - usually Actions or Funcs that cannot be serialized (e.g. in connection classes or DrameVo classes)
        var delegateMatch = UnsupportedDelegateSerializationRegex().Match(message);
        // In .NET, unnamed groups are numbered before named ones, so Groups[2] is the path after
        // "$." and "owner" holds the declaring type name.
        if (delegateMatch.Success)
        {
            // The path group allows dots, so for a nested member this can be a dotted path such as
            // "connection.callback" rather than a single name.
            var property = delegateMatch.Groups[2].Success ? delegateMatch.Groups[2].Value : null;
            var ownerTypeName = delegateMatch.Groups["owner"].Success ? delegateMatch.Groups["owner"].Value : null;
            if (!string.IsNullOrEmpty(property) && !string.IsNullOrEmpty(ownerTypeName))
            {
                // With both pieces known, the message lists the owner type's valid property names
                // instead of only naming the delegate.
                return GetInvalidPropertyMessage(property, ownerTypeName);
            }
            if (!string.IsNullOrEmpty(property))
            {
                return $"The property '{property}' is a function delegate (such as Action or Func), which cannot be serialized in JSON. Please remove or replace this property in your configuration.";
            }
            return "Your configuration contains a function delegate (such as Action or Func), which cannot be serialized in JSON. Please remove or replace any such properties.";
        }
        // Match unmapped property error
        var unmappedPropertyMatch = UnmappedJsonPropertyRegex().Match(message);
        // Group 1 is the JSON property name as written and group 2 is the full .NET type name it
        // failed to map onto.
        if (unmappedPropertyMatch.Success)
        {
            var property = unmappedPropertyMatch.Groups[1].Value;
            var typeName = unmappedPropertyMatch.Groups[2].Value;
            return GetInvalidPropertyMessage(property, typeName);
        }
        // Match JSON conversion error
        var jsonConvertMatch = JsonEnumConvertRegex().Match(message);
        // Despite its name, the pattern accepts any target type. It only matches a single-segment
        // path like "$.port", so nested paths or array indices fall through to the later checks.
        if (jsonConvertMatch.Success)
        {
            var typeName = jsonConvertMatch.Groups[1].Value;
            var property = jsonConvertMatch.Groups[2].Value;
            // For example, "could not be converted to System.Nullable`1[System.Int32]. Path:
            // $.port | LineNumber: 3 | BytePositionInLine: 12." yields "The value for 'port' must
            // be an integer (whole number) - or set to null, or the property omitted".
            var nullableTypeMatch = NullableTypeRegex().Match(typeName);
            if (nullableTypeMatch.Success)
            {
                var baseTypeName = nullableTypeMatch.Groups[1].Value;
                return $"The value for '{property}' must be {GetFriendlyTypeName(baseTypeName, isNullable: true)}";
            }
            // Collection error (IReadOnlyList<T>, List<T>, IEnumerable<T>)
            if (typeName.StartsWith("System.Collections.Generic.IReadOnlyList", StringComparison.Ordinal) ||
                typeName.StartsWith("System.Collections.Generic.List", StringComparison.Ordinal) ||
                typeName.StartsWith("System.Collections.Generic.IEnumerable", StringComparison.Ordinal))
            {
                // When the element type is not found among loaded types, typeof(object) is used,
                // and the schema helper then reports items as a plain string.
                var elementType = GetElementTypeFromCollectionTypeName(typeName) ?? typeof(object);
                var schema = JsonSchemaHelper.GenerateJsonSchemaString(elementType);
                return $"The value for '{property}' must be a JSON array (e.g. [{{ ... }}, {{ ... }}]). Valid schema for array items: {schema}";
            }
            // Returns null unless the name resolves to a loaded enum type, in which case the valid
            // enum names are listed.
            var enumMessage = GetEnumTypeMessage(typeName, property);
            if (enumMessage != null)
            {
                return enumMessage;
            }
            return $"The value for '{property}' could not be converted to {GetFriendlyTypeName(typeName)}.";
        }
        // Detect conversion errors (e.g., assigning text to an integer)
        var couldNotConvertMatch = CouldNotConvertRegex().Match(message);
        // Computed before the check because the fallback branches further down reuse it even when
        // this pattern does not match.
        var extractedProperty = ExtractProperty(message);
        // This branch returns only for nullable or enum targets. Any other type falls through to
        // the syntax and fallback checks below.
        if (couldNotConvertMatch.Success)
        {
            var couldNotConvertTypeName = couldNotConvertMatch.Groups[1].Value;
            var couldNotConvertNullableMatch = NullableTypeRegex().Match(couldNotConvertTypeName);
            if (couldNotConvertNullableMatch.Success)
            {
                var baseTypeName = couldNotConvertNullableMatch.Groups[1].Value;
                return $"The value for '{extractedProperty}' must be {GetFriendlyTypeName(baseTypeName, isNullable: true)}";
            }
            var enumMessage = GetEnumTypeMessage(couldNotConvertTypeName, extractedProperty ?? string.Empty);
            if (enumMessage != null)
            {
                return enumMessage;
            }
        }
        // Detect JSON syntax errors (e.g., missing comma after a property)
        var jsonSyntaxErrorMatch = JsonSyntaxErrorRegex().Match(message);
        // Group 1 is everything before ". Path:", reported as the error text; groups 2 to 4 are
        // the single-segment property, the line and the byte position.
        if (jsonSyntaxErrorMatch.Success)
        {
            var errorType = jsonSyntaxErrorMatch.Groups[1].Value;
            var property = jsonSyntaxErrorMatch.Groups[2].Value;
            var line = jsonSyntaxErrorMatch.Groups[3].Value;
            var position = jsonSyntaxErrorMatch.Groups[4].Value;
            return $"There is a syntax error in your JSON configuration near the '{property}' property (line {line}, position {position}): {errorType}. Please check your JSON formatting.";
        }
        // Fallback: extract property and expected type if present
        var expectedType = ExtractExpectedType(message);
        // Example: "could not be converted to System.Int32. Path: $.db.port | LineNumber: 4 |
        // BytePositionInLine: 10." fails the single-segment patterns. ExtractProperty then gives
        // "port" and ExtractExpectedType gives "Int32", producing "The value for 'port' must be an
        // integer (whole number).".
        if (!string.IsNullOrEmpty(extractedProperty) && !string.IsNullOrEmpty(expectedType))
        {
            if (expectedType.StartsWith("System.Collections.Generic.IReadOnlyList", StringComparison.Ordinal) ||
                expectedType.StartsWith("System.Collections.Generic.List", StringComparison.Ordinal) ||
                expectedType.StartsWith("System.Collections.Generic.IEnumerable", StringComparison.Ordinal))
            {
                return $"The value for '{extractedProperty}' must be a JSON array (e.g. [{{ ... }}, {{ ... }}]).";
            }
            if (expectedType.StartsWith("Nullable`1", StringComparison.Ordinal))
            {
                var nullableTypeMatch = NullableTypeRegex().Match(expectedType);
                if (nullableTypeMatch.Success)
                {
                    var baseTypeName = nullableTypeMatch.Groups[1].Value;
                    return $"The value for '{extractedProperty}' must be {GetFriendlyTypeName(baseTypeName, isNullable: true)}";
                }
            }
            return $"The value for '{extractedProperty}' must be {GetFriendlyTypeName(expectedType)}.";
        }
        // A property was found but no System type name, so only the location can be reported.
        if (!string.IsNullOrEmpty(extractedProperty))
        {
            return $"There is a problem with the value for '{extractedProperty}'.";
        }
        // Nothing recognised: the raw message is appended so no detail is lost.
        return "Configuration is not valid JSON. " + message;
    }

    /// <summary>
    /// The first loaded type whose FullName equals typeName exactly wins. A name that matches no
    /// loaded type yields the generic "no valid properties" message.
    /// </summary>
    private static string GetInvalidPropertyMessage(string property, string typeName)
    {
        var allTypes = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes());
        var type = allTypes.FirstOrDefault(t => t.FullName == typeName);

        if (type == null)
        {
            return $"The property '{property}' is not valid. No valid properties were found.";
        }

        // Properties marked Obsolete or ExcludeFromConnectionValidation are hidden from the
        // suggestion list, and the rest are sorted by name.
        var properties = type.GetProperties()
                .Where(pi => !pi.CustomAttributes.Any(ca =>
                    ca.AttributeType == typeof(ObsoleteAttribute) ||
                    ca.AttributeType == typeof(Attributes.ExcludeFromConnectionValidationAttribute)))
                .Select(pi => pi.Name)
                .OrderBy(name => name)
                .ToList();

        // The type name comparison here ignores case. For this one type, four more names are
        // dropped from the list after filtering.
        if (string.Equals(typeName, "ServiceNow.Api.Options", StringComparison.OrdinalIgnoreCase))
        {
            // Remove properties that cannot be serialized
            properties.RemoveAll(propertyName =>
                string.Equals(propertyName, "Environment", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(propertyName, "Logger", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(propertyName, "PageSize", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(propertyName, "ValidateCountItemsReturnedTolerance", StringComparison.OrdinalIgnoreCase));
        }

        return $"The property '{property}' is not valid. " +
                $"Valid properties are: {properties.ToHumanReadableString("'", ", ", " and ")}.";
    }

    /// <summary>
    /// Same exact-FullName lookup as GetInvalidPropertyMessage. Returning null lets callers fall
    /// through to their generic wording.
    /// </summary>
    private static string? GetEnumTypeMessage(string typeName, string property)
    {
        var allTypes = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes());
        var type = allTypes.FirstOrDefault(t => t.FullName == typeName);
        if (type != null && type.IsEnum)
        {
            var values = Enum.GetNames(type);
            return $"The value for '{property}' is not valid. " +
                   $"Valid options are: {values.OrderBy(name => name).ToHumanReadableString("'", ", ", " and ")}.";
        }
        return null;
    }

    /// <summary>
    /// Accepts both short names ("Int32") and System-qualified names ("System.Int32"). Unlisted
    /// types such as Decimal or Single are echoed back in quotes.
    /// </summary>
    private static string GetFriendlyTypeName(string typeName, bool isNullable = false)
    {
        var baseTypeName =
            typeName switch
            {
                "Int32" or "Int64"
                    or "System.Int32" or "System.Int64" =>
                    "an integer (whole number)",
                "String"
                    or "System.String" =>
                    "a string",
                "Boolean"
                    or "System.Boolean" =>
                    "true or false",
                "Double"
                    or "System.Double" =>
                    "a number",
                "DateTime"
                    or "System.DateTime" =>
                    "a date / time value",
                "DateTimeOffset"
                    or "System.DateTimeOffset" =>
                    "a date / time offset value",
                "Guid"
                    or "System.Guid" =>
                    "a GUID - usually a 36 character value in quotes e.g. \"c284ed70-ddbd-463a-94ce-f4b0ab97e40e\"",
                _ =>
                    $"a value of type '{typeName}'",
            };
        // For example, ("System.Boolean", isNullable: true) gives "true or false - or set to null,
        // or the property omitted".
        return isNullable ? $"{baseTypeName} - or set to null, or the property omitted" : baseTypeName;
    }

    /// <summary>
    /// Extracts the property name from the error message if present.
    /// </summary>
    public static string? ExtractProperty(string message)
    {
        // The greedy dotted prefix backtracks to the last word boundary, so "Path: $.db.port |
        // ..." captures the last segment "port" rather than "db".
        var match = ExtractPropertyPathRegex().Match(message);
        return match.Success && match.Groups.Count > 1 ? match.Groups[1].Value : null;
    }

    /// <summary>
    /// Extracts the expected type from the error message if present.
    /// </summary>
    public static string? ExtractExpectedType(string message)
    {
        // Captures the first "System.<name>" followed by "]", "." or the end, without the
        // "System." prefix. For example, "...converted to System.Int32. Path..." gives "Int32".
        var match = SystemTypeExtractionRegex().Match(message);
        return match.Success && match.Groups.Count > 1 ? match.Groups[1].Value : null;
    }

    /// <summary>
    /// The type token may contain word characters, dots, backticks and square brackets, and it ends
    /// at the first "." that is not followed by another type-name character.
    /// </summary>
    [GeneratedRegex(@"could not be converted to ([\w\.`\[\]]+)\.")]
    private static partial Regex CouldNotConvertRegex();

    /// <summary>
    /// Extracts the element type from a generic collection type name like System.Collections.Generic.List`1[[System.String, ...]].
    /// Returns the element type (e.g. System.String) or null if not a known generic type.
    /// </summary>
    private static Type? GetElementTypeFromCollectionTypeName(string typeName)
    {
        // Try to extract the first argument type from the generic type name
        // e.g. System.Collections.Generic.List`1[[System.String, System.Private.CoreLib, ...]]
        var match = CollectionElementTypeRegex().Match(typeName);
        // The lazy match takes the text between the first "[" and the next "]", so
        // "System.Collections.Generic.List`1[System.String]" yields "System.String".
        if (match.Success)
        {
            var elementTypeName = match.Groups[1].Value;
            // Try to resolve the type by searching loaded assemblies
            var allTypes = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes());
            // Null when no loaded type has exactly that full name; the caller then substitutes
            // typeof(object).
            var resolved = allTypes.FirstOrDefault(t => t.FullName == elementTypeName);
            return resolved;
        }
        return null;
    }

    [GeneratedRegex(@"The JSON property '([^']+)' could not be mapped to any \.NET member contained in type '([^']+)'")]
    private static partial Regex UnmappedJsonPropertyRegex();

    /// <summary>
    /// The property group excludes dots, so only top-level properties match; group 1 is the target
    /// type and group 2 the property.
    /// </summary>
    [GeneratedRegex(@"The JSON value could not be converted to ([\w\.`\[\]]+)\. Path: \$\.([a-zA-Z0-9_]+) \| LineNumber: (\d+) \| BytePositionInLine: (\d+)\.")]
    private static partial Regex JsonEnumConvertRegex();

    [GeneratedRegex(@"System\.Nullable`1\[(System\.[a-zA-Z0-9]+)\]")]
    private static partial Regex NullableTypeRegex();

    /// <summary>
    /// The lazy group 1 stops at the first ". Path: $." so that the error text excludes the
    /// location suffix.
    /// </summary>
    [GeneratedRegex(@"^(.*?)\. Path: \$\.([a-zA-Z0-9_]+) \| LineNumber: (\d+) \| BytePositionInLine: (\d+)\.")]
    private static partial Regex JsonSyntaxErrorRegex();

    [GeneratedRegex(@"Path: \$\.[a-zA-Z0-9\.]*\b([a-zA-Z0-9_]+)\b")]
    private static partial Regex ExtractPropertyPathRegex();

    [GeneratedRegex(@"\[(.*?)\]")]
    private static partial Regex CollectionElementTypeRegex();

    [GeneratedRegex(@"System\.([a-zA-Z0-9`]+)(?:\]|\.|$)")]
    private static partial Regex SystemTypeExtractionRegex();

    /// <summary>
    /// Besides the owner name, group 1 captures the unsupported member type, and the path group
    /// permits dots for nested members.
    /// </summary>
    [GeneratedRegex(@"Serialization and deserialization of '([^']+)' instances is not supported\. The unsupported member type is located on type '(?<owner>[^']+)'. Path: \$\.([a-zA-Z0-9_\.]+)", RegexOptions.Compiled)]
    private static partial Regex UnsupportedDelegateSerializationRegex();
}
