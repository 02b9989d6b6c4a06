/*
 * Converts node properties between their typed in-memory form (NodeProperty<T> instances handled
 * through NodePropertyBase) and the NodePropertyEntity storage form, which holds a
 * NodePropertyType tag plus the value as text. The writing direction matches on the runtime
 * generic type to choose the tag, then encodes the value: booleans in lower case, numbers in
 * invariant culture, and lists, SNMP credentials and JSON documents as JSON. The reading direction
 * switches on the stored tag and parses the text back, throwing when a required value is missing
 * or unreadable. ToNodeProperties runs the writing direction over a whole name-keyed dictionary.
 * Both directions share one JSON options instance, so JSON written here is read back with the same
 * settings.
 */
using System.Globalization;
using System.Net;
using System.Text.Json;
using DrameVo.Data;
using DrameVo.Agent.MonitorMagic.Models;

namespace DrameVo.Agent.MonitorMagic.Extensions;

/// <summary>
/// Holds the stored-text formats for node properties, so changing an encoding in the writer also
/// means changing the matching parse in the reader. Otherwise values already in storage stop
/// round-tripping.
/// </summary>
public static class NodePropertyBaseExtensions
{
    /// <summary>
    /// The options are shared by serialisation and deserialisation. Case-insensitive names only
    /// affect reading, for example when a stored SnmpCredentials object uses different
    /// property-name casing. A single static instance lets System.Text.Json reuse its cached type
    /// metadata across calls instead of rebuilding it each time.
    /// </summary>
    static readonly JsonSerializerOptions _jsonSerializerOptions = new() { PropertyNameCaseInsensitive = true };

    /// <summary>
    /// Builds the storage entity for one property. The node id and the property name come from the
    /// caller, because the typed property does not carry them. Examples: a NodeProperty&lt;bool&gt;
    /// holding true becomes tag Boolean with "true", because bool.ToString gives "True" and it is
    /// lowered. A NodeProperty&lt;double&gt; holding 1.5 becomes "1.5" even under a comma-decimal
    /// culture. A NodeProperty&lt;double?&gt; holding null becomes the literal text "null". A
    /// NodeProperty&lt;List&lt;long?&gt;&gt; holding 1 and null becomes "[1,null]". Any other
    /// generic argument throws NotSupportedException.
    /// </summary>
    public static NodePropertyEntity ToNodeProperty(this NodePropertyBase nodePropertyBase, Guid nodeId, string name)
    {
        // The Type switch and the Value switch must list the same cases, or a property could get a
        // tag with no value encoding. Each case matches one exact closed generic type, so
        // NodeProperty<double> and NodeProperty<double?> never match each other's arm and case
        // order does not matter. A string value is stored as is and may be null. IP addresses use
        // their standard text form.
        return new NodePropertyEntity
        {
            NodeId = nodeId,
            Inheritance = nodePropertyBase.Inheritance,
            Name = name,
            Type = nodePropertyBase switch
            {
                NodeProperty<bool> => NodePropertyType.Boolean,
                NodeProperty<double> => NodePropertyType.Double,
                NodeProperty<List<double>> => NodePropertyType.DoubleList,
                NodeProperty<double?> => NodePropertyType.NullableDouble,
                NodeProperty<List<double?>> => NodePropertyType.NullableDoubleList,
                NodeProperty<long> => NodePropertyType.Long,
                NodeProperty<List<long>> => NodePropertyType.LongList,
                NodeProperty<long?> => NodePropertyType.NullableLong,
                NodeProperty<List<long?>> => NodePropertyType.NullableLongList,
                NodeProperty<string> => NodePropertyType.NullableString,
                NodeProperty<List<string>> => NodePropertyType.NullableStringList,
                NodeProperty<IPAddress> => NodePropertyType.IpAddress,
                NodeProperty<SnmpCredentials> => NodePropertyType.SnmpCredentials,
                NodeProperty<JsonDocument> => NodePropertyType.JsonDocument,
                _ => throw new NotSupportedException($"Property type {nodePropertyBase.GetType().Name} not supported.")
            },
            Value = nodePropertyBase switch
            {
                NodeProperty<bool> boolProperty => boolProperty.Value.ToString().ToLowerInvariant(),
                NodeProperty<double> doubleProperty => doubleProperty.Value.ToString(CultureInfo.InvariantCulture),
                NodeProperty<List<double>> doubleListProperty => JsonSerializer.Serialize(doubleListProperty.Value, _jsonSerializerOptions),
                NodeProperty<double?> nullableDoubleProperty => nullableDoubleProperty.Value?.ToString(CultureInfo.InvariantCulture) ?? "null",
                NodeProperty<List<double?>> nullableDoubleListProperty => JsonSerializer.Serialize(nullableDoubleListProperty.Value, _jsonSerializerOptions),
                NodeProperty<long> longProperty => longProperty.Value.ToString(CultureInfo.InvariantCulture),
                NodeProperty<List<long>> longListProperty => JsonSerializer.Serialize(longListProperty.Value, _jsonSerializerOptions),
                NodeProperty<long?> nullableLongProperty => nullableLongProperty.Value?.ToString(CultureInfo.InvariantCulture) ?? "null",
                NodeProperty<List<long?>> nullableLongListProperty => JsonSerializer.Serialize(nullableLongListProperty.Value, _jsonSerializerOptions),
                NodeProperty<string> stringProperty => stringProperty.Value,
                NodeProperty<List<string>> stringListProperty => JsonSerializer.Serialize(stringListProperty.Value, _jsonSerializerOptions),
                NodeProperty<IPAddress> ipAddressProperty => ipAddressProperty.Value.ToString(),
                NodeProperty<SnmpCredentials> snmpCredentialsProperty => JsonSerializer.Serialize(snmpCredentialsProperty.Value, _jsonSerializerOptions),
                NodeProperty<JsonDocument> jsonDocumentProperty => JsonSerializer.Serialize(jsonDocumentProperty.Value, _jsonSerializerOptions),
                _ => throw new NotSupportedException($"Property type {nodePropertyBase.GetType().Name} not supported.")
            },
            Description = nodePropertyBase.Description,
            Unit = nodePropertyBase.Unit,
            InheritanceChildType = nodePropertyBase.InheritanceChildType
        };
    }

    /// <summary>
    /// Rebuilds a typed property from a stored entity, choosing the concrete NodeProperty&lt;T&gt;
    /// from the stored tag rather than from T. T matters only for the NullableString tag: when T is
    /// IPAddress, the text is parsed as an IP address, and otherwise it stays a string, even if
    /// null. Non-nullable scalars, lists, credentials and documents throw FormatException when the
    /// value is null. The JSON text "null" deserialises to null and also throws. Nullable scalars
    /// accept both null and the literal "null" that the writer emits, so tag NullableLong with "42"
    /// gives 42 and with "null" gives null. Unparseable IP text throws InvalidOperationException.
    /// </summary>
    public static NodePropertyBase ToNodeProperty<T>(this NodePropertyEntity nodeProperty) => nodeProperty.Type switch
    {
        NodePropertyType.Boolean => new NodeProperty<bool>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = bool.Parse(nodeProperty.Value ?? throw new FormatException("Missing boolean property value")),
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.Double => new NodeProperty<double>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = double.Parse(nodeProperty.Value ?? throw new FormatException("Missing double property value"), CultureInfo.InvariantCulture),
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.NullableDouble => new NodeProperty<double?>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = nodeProperty.Value switch
            {
                null => null,
                "null" => null,
                _ => double.Parse(nodeProperty.Value ?? throw new FormatException("Missing double property value"), CultureInfo.InvariantCulture)
            },
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.DoubleList => new NodeProperty<List<double>>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = JsonSerializer.Deserialize<List<double>>(nodeProperty.Value ?? throw new FormatException("Missing double list property value"), _jsonSerializerOptions) ?? throw new FormatException("Could not parse double list"),
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.NullableDoubleList => new NodeProperty<List<double?>>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = JsonSerializer.Deserialize<List<double?>>(nodeProperty.Value ?? throw new FormatException("Missing double list property value"), _jsonSerializerOptions) ?? throw new FormatException("Could not parse nullable double list"),
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.Long => new NodeProperty<long>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = long.Parse(nodeProperty.Value ?? throw new FormatException("Missing long property value"), CultureInfo.InvariantCulture),
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.NullableLong => new NodeProperty<long?>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = nodeProperty.Value switch
            {
                null => null,
                "null" => null,
                _ => long.Parse(nodeProperty.Value ?? throw new FormatException("Missing long property value"), CultureInfo.InvariantCulture)
            },
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.LongList => new NodeProperty<List<long>>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = JsonSerializer.Deserialize<List<long>>(nodeProperty.Value ?? throw new FormatException("Missing long list property value"), _jsonSerializerOptions) ?? throw new FormatException("Could not parse long list"),
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.NullableLongList => new NodeProperty<List<long?>>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = JsonSerializer.Deserialize<List<long?>>(nodeProperty.Value ?? throw new FormatException("Missing long list property value"), _jsonSerializerOptions) ?? throw new FormatException("Could not parse nullable long list"),
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.NullableString => typeof(T) == typeof(IPAddress)
            ? new NodeProperty<IPAddress>
            {
                Inheritance = nodeProperty.Inheritance,
                Value = IPAddress.TryParse(nodeProperty.Value, out var parsedIpAddress)
                    ? parsedIpAddress
                    : throw new InvalidOperationException("Stored node property does not parse as IP address"),
                Description = nodeProperty.Description,
                Unit = nodeProperty.Unit,
                InheritanceChildType = nodeProperty.InheritanceChildType
            }
            : new NodeProperty<string>
            {
                Inheritance = nodeProperty.Inheritance,
                Value = nodeProperty.Value!,
                Description = nodeProperty.Description,
                Unit = nodeProperty.Unit,
                InheritanceChildType = nodeProperty.InheritanceChildType
            },
        NodePropertyType.IpAddress => new NodeProperty<IPAddress>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = IPAddress.TryParse(nodeProperty.Value, out var parsedIpAddress)
                ? parsedIpAddress
                : throw new InvalidOperationException("Stored node property does not parse as IP address"),
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.NullableStringList => new NodeProperty<List<string>>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = JsonSerializer.Deserialize<List<string>>(nodeProperty.Value ?? throw new FormatException("Missing string list property value"), _jsonSerializerOptions) ?? throw new FormatException("Could not parse nullable string list"),
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.SnmpCredentials => new NodeProperty<SnmpCredentials>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = JsonSerializer.Deserialize<SnmpCredentials>(nodeProperty.Value ?? throw new FormatException("Missing SnmpCredentials property value"), _jsonSerializerOptions) ?? throw new FormatException("Could not parse SnmpCredentials"),
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        NodePropertyType.JsonDocument => new NodeProperty<JsonDocument>
        {
            Inheritance = nodeProperty.Inheritance,
            Value = JsonSerializer.Deserialize<JsonDocument>(nodeProperty.Value ?? throw new FormatException("Missing json document property value"), _jsonSerializerOptions) ?? throw new FormatException("Could not parse json document"),
            Description = nodeProperty.Description,
            Unit = nodeProperty.Unit,
            InheritanceChildType = nodeProperty.InheritanceChildType
        },
        _ => throw new NotSupportedException($"Property type {nodeProperty.Type} not supported.")
    };

    /// <summary>
    /// Maps each dictionary entry to an entity, using its key as the property name and giving every
    /// entity the same node id. Output order follows the dictionary's enumeration order. ToList
    /// runs the conversion eagerly, so an unsupported property type throws here and no partial list
    /// is returned.
    /// </summary>
    public static List<NodePropertyEntity> ToNodeProperties(this Dictionary<string, NodePropertyBase> nodeProperties, Guid nodeId) =>
        nodeProperties.Select(kvp => kvp.Value.ToNodeProperty(nodeId, kvp.Key)).ToList();
}
