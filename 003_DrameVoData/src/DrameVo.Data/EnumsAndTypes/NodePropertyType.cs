/*
 * Value types a node property can hold, from scalars, nullable forms and lists to IP addresses,
 * SNMP credentials and JSON documents.
 */
using System.Text.Json.Serialization;

namespace DrameVo.Data
{
    /// <summary>
    /// JSON holds member names, so renaming a member changes the serialized form, but reordering
    /// does not.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum NodePropertyType
    {
        Boolean,
        DateTimeOffset,
        Double,
        DoubleList,
        NullableDouble,
        NullableDoubleList,
        Long,
        LongList,
        NullableLong,
        NullableLongList,
        DateTimeOffsetList,
        NullableString,
        NullableStringList,
        IpAddress,
        SnmpCredentials,
        JsonDocument,
    }
}
