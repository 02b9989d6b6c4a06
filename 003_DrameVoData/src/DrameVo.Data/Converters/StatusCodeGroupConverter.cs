/*
 * Converts status code groups between a list and a nested JSON object. Read turns each group
 * property into a named group and each inner property into a code and count, keeping document
 * order. Write always emits the object shape, so array input is written back out in object form.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using DrameVo.Data.Models.Versions;

namespace DrameVo.Data.Converters;

/// <summary>
/// JsonConverter for the status codes of a DocMagic response, written as an object of groups,
/// each an object of status code counts: { "Success": { "200": 12, "204": 1 }, "ClientError": { "404": 2 } }.
/// On reading, a JSON array of StatusCodeGroup objects is accepted as well.
/// </summary>
public sealed class StatusCodeGroupConverter : JsonConverter<List<StatusCodeGroup>?>
{
    public override List<StatusCodeGroup>? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null gives a null list, not an empty one.
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }

        // ParseValue reads the whole value and leaves the reader at its end, as a converter must.
        using var document = JsonDocument.ParseValue(ref reader);
        var root = document.RootElement;
        if (root.ValueKind == JsonValueKind.Array)
        {
            return root.Deserialize<List<StatusCodeGroup>>(options);
        }

        if (root.ValueKind != JsonValueKind.Object)
        {
            throw new JsonException($"Status codes must be a JSON object or array, not {root.ValueKind}.");
        }

        var groups = new List<StatusCodeGroup>();
        foreach (var groupProperty in root.EnumerateObject())
        {
            // Only the group level is checked here; a count that is not a whole number within the
            // int range makes GetInt32 throw.
            if (groupProperty.Value.ValueKind != JsonValueKind.Object)
            {
                throw new JsonException($"Status code group '{groupProperty.Name}' must be a JSON object of status code counts.");
            }

            var group = new StatusCodeGroup { Name = groupProperty.Name };
            foreach (var codeProperty in groupProperty.Value.EnumerateObject())
            {
                group.Codes.Add(new StatusCodeDetails { Code = codeProperty.Name, Count = codeProperty.Value.GetInt32() });
            }

            groups.Add(group);
        }

        return groups;
    }

    public override void Write(Utf8JsonWriter writer, List<StatusCodeGroup>? value, JsonSerializerOptions options)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        foreach (var group in value)
        {
            // Group names are written unchecked, so two groups with the same name produce
            // duplicate keys.
            writer.WriteStartObject(group.Name);
            foreach (var code in group.Codes)
            {
                writer.WriteNumber(code.Code, code.Count);
            }

            writer.WriteEndObject();
        }

        writer.WriteEndObject();
    }
}
