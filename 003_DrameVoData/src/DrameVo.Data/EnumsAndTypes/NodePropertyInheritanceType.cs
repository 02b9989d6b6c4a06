/*
 * How far a property applies; JSON carries member names rather than numbers.
 */
using System.Text.Json.Serialization;

namespace DrameVo.Data
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum NodePropertyInheritanceType
    {
        Local = 0,
        Descendants = 1,
        ChildOnly = 2,
    }
}
