/*
 * Maps a JSON object's lowercase "name" and "tags" fields to a name and a tag list.
 */
using System.Text.Json.Serialization;

namespace DrameVo.Data.Models.Versions;

public class RegistryTagsInfo
{
    [JsonPropertyName("name")]
    public string Name { get; set; }

    [JsonPropertyName("tags")]
    public List<string> Tags { get; set; }
}
