/*
 * Converts JSON to and from plain .NET values. Reading parses the token into a JsonElement and
 * maps it recursively, and writing serializes a value by its runtime type.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DrameVo.Api.Shared.NCalc;

/// <summary>
/// Reads and writes <see cref="NCalcVariable.Value"/>: a string, number, boolean, array (List&lt;object?&gt;),
/// dictionary (Dictionary&lt;string, object?&gt;), or null.
/// </summary>
public class NCalcVariableValueConverter : JsonConverter<object?>
{
    /// <summary>
    /// Set to true so that Read and Write also receive JSON nulls and null values.
    /// </summary>
    public override bool HandleNull => true;

    public override object? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        => ToValue(JsonElement.ParseValue(ref reader));

    private static object? ToValue(JsonElement element) => element.ValueKind switch
    {
        JsonValueKind.String => element.GetString(),
        JsonValueKind.Number => element.TryGetInt64(out var l) ? l : (object)element.GetDouble(),
        JsonValueKind.True => true,
        JsonValueKind.False => false,
        JsonValueKind.Array => element.EnumerateArray().Select(ToValue).ToList(),
        JsonValueKind.Object => element.EnumerateObject().ToDictionary(p => p.Name, p => ToValue(p.Value)),
        _ => null
    };

    public override void Write(Utf8JsonWriter writer, object? value, JsonSerializerOptions options)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        JsonSerializer.Serialize(writer, value, value.GetType(), options);
    }
}
