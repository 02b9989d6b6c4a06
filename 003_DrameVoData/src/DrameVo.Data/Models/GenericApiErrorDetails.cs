/*
 * Holds an API error read from JSON "error" and "errors" fields, and reduces it to one message
 * string.
 */
namespace DrameVo.Data.Models;

using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

public class GenericApiErrorDetails
{
    [JsonPropertyName("error")]
    public string? Error { get; set; }

    [JsonPropertyName("errors")]
    public List<string>? Errors { get; set; }

    public bool HasError => !string.IsNullOrWhiteSpace(value: Error)
        || (Errors?.Count ?? 0) > 0;

    /// <summary>
    /// A non-blank Error wins over Errors; for example, Errors ["a", "b"] gives "a; b", and a
    /// single entry is returned as is.
    /// </summary>
    public override string ToString()
    {
        if (!string.IsNullOrWhiteSpace(value: Error))
        {
            return Error;
        }

        if (Errors is not null && Errors.Count > 0)
        {
            return Errors.Count == 1
                ? Errors[0]
                : string.Join(separator: "; ", values: Errors);
        }

        return "No error details available.";
    }
}
