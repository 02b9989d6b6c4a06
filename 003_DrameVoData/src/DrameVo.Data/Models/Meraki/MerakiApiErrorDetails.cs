using DrameVo.Data.Extensions;
using System.Text.Json.Serialization;

namespace DrameVo.Data.Models.Meraki;

/// <summary>
/// Details about errors returned by the Meraki API.
/// </summary>
public class MerakiApiErrorDetails
{
    /// <summary>
    /// List of error messages returned by the Meraki API.
    /// </summary>
    [JsonPropertyName("errors")]
    public List<string> Errors { get; set; } = [];

    /// <summary>
    /// Returns a human-readable string representation of the errors.
    /// </summary>
    public override string ToString()
    {
        // Null is checked as well as empty, because JSON containing "errors": null replaces the
        // initialised list.
        if (Errors == null || Errors.Count == 0)
        {
            return "No errors were reported.";
        }

        // A single error is returned unformatted.
        if (Errors.Count == 1)
        {
            return Errors[0];
        }

        return Errors.ToHumanReadableString("'", ", ", " and ");
    }
}
