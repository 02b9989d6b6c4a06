/*
 * Status response shape. Status codes are read through a custom JSON converter, and the version
 * getter trims build metadata.
 */
using DrameVo.Data.Converters;
using System.Text.Json.Serialization;

namespace DrameVo.Data.Models.Versions;

public class DocMagicResponse
{
    [JsonConverter(typeof(StatusCodeGroupConverter))]
    public List<StatusCodeGroup>? StatusCodes { get; set; }

    public string Status { get; set; } = string.Empty;

    public string? MachineName { get; set; }

    private string _version = string.Empty;

    public string Version
    {
        get
        {
            // "1.2.3+abc" returns "1.2.3". With no '+', or more than one, the raw value is
            // returned.
            var parts = _version.Split('+');
            return parts.Length == 2 ? parts[0] : _version;
        }
        set => _version = value;
    }

    public DateTimeOffset? Timestamp { get; set; }
}
