using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DrameVo.Data.Helpers;

/// <summary>
/// Helper methods for generating JSON schema for .NET types.
/// </summary>
public static class JsonSchemaHelper
{
    /// <summary>
    /// One shared instance is reused so that serializer metadata cached on the options is not
    /// rebuilt on every call.
    /// </summary>
    private static readonly JsonSerializerOptions _jsonSerializerOptions = new() { WriteIndented = true };

    /// <summary>
    /// Generates a JSON schema for a given type using System.Text.Json.Serialization.
    /// </summary>
    public static JsonElement GenerateJsonSchema(Type type)
    {
        // Create a schema object that describes the type
        var schemaObj = GenerateSchemaObject(type, new HashSet<Type>());
        var json = JsonSerializer.Serialize(schemaObj, _jsonSerializerOptions);
        using var doc = JsonDocument.Parse(json);

        // The document is disposed when the method returns, so the root element has to be cloned
        // to stay usable afterwards.
        return doc.RootElement.Clone();
    }

    /// <summary>
    /// Generates a JSON schema formatted as a string for a given type using System.Text.Json.Serialization.
    /// </summary>
    public static string GenerateJsonSchemaString(Type type)
    {
        // Create a schema object that describes the type
        var schemaObj = GenerateSchemaObject(type, new HashSet<Type>());
        return JsonSerializer.Serialize(schemaObj, _jsonSerializerOptions);
    }

    /// <summary>
    /// Recursively generates a schema object for a type, avoiding circular references.
    /// </summary>
    private static object GenerateSchemaObject(Type type, HashSet<Type> visited)
    {
        // Handle nullable types
        if (Nullable.GetUnderlyingType(type) is { } underlyingType)
        {
            // Nullable types are unwrapped, so int? gets the same schema as int and nullability is
            // not recorded.
            return GenerateSchemaObject(underlyingType, visited);
        }

        // Basic types
        if (type == typeof(string)) return new { type = "string" };
        // Numeric types not listed here, such as byte or uint, have no public properties and end
        // up as {"type": "string"} below.
        if (type == typeof(int) || type == typeof(long) || type == typeof(short)) return new { type = "integer" };
        if (type == typeof(float) || type == typeof(double) || type == typeof(decimal)) return new { type = "number" };
        if (type == typeof(bool)) return new { type = "boolean" };
        if (type == typeof(DateTime) || type == typeof(DateTimeOffset)) return new { type = "string", format = "date-time" };
        if (type == typeof(Guid)) return new { type = "string", format = "uuid" };

        // Enums
        if (type.IsEnum)
        {
            var names = Enum.GetNames(type);
            return new { type = "string", @enum = names };
        }

        // Dictionaries
        var dictionaryType = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IDictionary<,>)
            ? type
            : type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>));
        if (dictionaryType != null)
        {
            // Only the value type is described. Keys do not appear in the schema.
            return new { type = "object", additionalProperties = GenerateSchemaObject(dictionaryType.GetGenericArguments()[1], visited) };
        }

        // Arrays and lists
        if (typeof(IEnumerable).IsAssignableFrom(type) && type != typeof(string))
        {
            // Non-generic enumerables get object items, which come out as {"type": "string"}.
            Type? itemType = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
            return new { type = "array", items = GenerateSchemaObject(itemType ?? typeof(object), visited) };
        }

        // Object properties
        if ((type.IsClass || type.IsValueType) && type != typeof(string))
        {
            // The visited set holds only the types on the current recursion path. A type repeated
            // in sibling branches is expanded fully; only a cycle back to an ancestor is cut
            // short.
            if (visited.Contains(type))
            {
                // Avoid circular references
                return new { type = "object", properties = new { } };
            }

            visited.Add(type);
            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetCustomAttribute<JsonIgnoreAttribute>() == null)
                .ToDictionary(
                    p => p.Name,
                    p => GenerateSchemaObject(p.PropertyType, visited)
                );
            // Removing the type after its properties are built is what lets sibling branches
            // expand it again.
            visited.Remove(type);

            // If the type has no properties (e.g., enum handled above), treat as string
            if (properties.Count == 0)
            {
                // Classes and structs with no public properties, object among them, are described
                // as strings.
                return new { type = "string" };
            }

            return new { type = "object", properties };
        }

        // Fallback
        return new { type = "string" };
    }
}
