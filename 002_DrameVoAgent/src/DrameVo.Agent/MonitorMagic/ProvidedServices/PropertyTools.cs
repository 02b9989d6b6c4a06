/*
 * Builds a dictionary of typed node properties from the agent configuration once, at construction,
 * and then answers lookups from it. Each configured entry carries a type name and a raw string
 * value. The constructor parses that string into a NodeProperty of the matching generic type and
 * keeps inheritance, description, unit and inheritance child type alongside it.
 * GetRootNodeProperties hands out the whole dictionary, while GetRequired and
 * GetRequiredJsonDocument fetch one entry by name and check its stored type. Any entry that fails
 * to parse fails the constructor, so a built instance holds only parsed values.
 */
using DrameVo.Agent.Config;
using DrameVo.Agent.MonitorMagic.Interfaces;
using DrameVo.Data;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace DrameVo.Agent.MonitorMagic.ProvidedServices
{
    internal class PropertyTools : IPropertyTools
    {
        /// <summary>
        /// Case-insensitive matching lets JSON object members bind to T's properties whatever their
        /// casing, which matters for GetRequiredJsonDocument; for the list and JsonDocument parses
        /// in the constructor it changes nothing.
        /// </summary>
        private static readonly JsonSerializerOptions _jsonSerializerOptions = new ()
        {
            PropertyNameCaseInsensitive = true,
        };

        /// <summary>
        /// Keyed by configured property name; filled only in the constructor and not changed
        /// afterwards.
        /// </summary>
        private readonly Dictionary<string, NodePropertyBase> _properties;

        public PropertyTools(
            IOptions<AgentConfiguration> agentConfiguration)
        {
            // ToDictionary throws ArgumentException if the configuration yields the same key
            // twice, and any exception from a value parse propagates out of the constructor.
            _properties = 
                agentConfiguration.Value.MonitorMagic.Properties.ToDictionary(
                    kvp => kvp.Key,
                    kvp =>
                    {
                        // The type name must match a switch arm exactly, including case and
                        // spacing: "List<string>" works, but "list<string>" falls to the default
                        // arm and throws NotSupportedException.
                        var typeInput = kvp.Value.Type;
                        // For the three list types a null value becomes an empty list, and
                        // otherwise it must be a JSON array such as "[1,2]". The string type
                        // stores null unchanged, while double, long, bool and JsonDocument throw
                        // FormatException on null. Numbers parse with the invariant culture, so
                        // "2.5" gives 2.5 on any host. bool.Parse accepts "true" or "False" but
                        // rejects "1".
                        var valueInput = kvp.Value.Value;

                        // Parse property value as the correct type.
                        return (NodePropertyBase)(typeInput switch
                        {
                            "List<string>" => new NodeProperty<List<string>>()
                            {
                                Inheritance = kvp.Value.Inheritance,
                                Value = valueInput switch
                                {
                                    null => [],
                                    _ => JsonSerializer.Deserialize<List<string>>(valueInput, _jsonSerializerOptions) ?? throw new FormatException("Could not parse list of strings"),
                                },
                                Description = kvp.Value.Description,
                                Unit = kvp.Value.Unit,
                                InheritanceChildType = kvp.Value.InheritanceChildType,
                            },
                            "string" => new NodeProperty<string>()
                            {
                                Inheritance = kvp.Value.Inheritance,
                                Value = valueInput,
                                Description = kvp.Value.Description,
                                Unit = kvp.Value.Unit,
                                InheritanceChildType = kvp.Value.InheritanceChildType,
                            },
                            "List<double>" => new NodeProperty<List<double>>()
                            {
                                Inheritance = kvp.Value.Inheritance,
                                Value = valueInput switch
                                {
                                    null => [],
                                    _ => JsonSerializer.Deserialize<List<double>>(valueInput, _jsonSerializerOptions) ?? throw new FormatException("Could not parse list of doubles"),
                                },
                                Description = kvp.Value.Description,
                                Unit = kvp.Value.Unit,
                                InheritanceChildType = kvp.Value.InheritanceChildType,
                            },
                            "double" => new NodeProperty<double>()
                            {
                                Inheritance = kvp.Value.Inheritance,
                                Value = double.Parse(valueInput ?? throw new FormatException("Missing double value"), CultureInfo.InvariantCulture),
                                Description = kvp.Value.Description,
                                Unit = kvp.Value.Unit,
                                InheritanceChildType = kvp.Value.InheritanceChildType,
                            },
                            "List<long>" => new NodeProperty<List<long>>()
                            {
                                Inheritance = kvp.Value.Inheritance,
                                Value = valueInput switch
                                {
                                    null => [],
                                    _ => JsonSerializer.Deserialize<List<long>>(valueInput, _jsonSerializerOptions) ?? throw new FormatException("Could not parse list of longs"),
                                },
                                Description = kvp.Value.Description,
                                Unit = kvp.Value.Unit,
                                InheritanceChildType = kvp.Value.InheritanceChildType,
                            },
                            "long" => new NodeProperty<long>()
                            {
                                Inheritance = kvp.Value.Inheritance,
                                Value = long.Parse(valueInput ?? throw new FormatException("Missing long value"), CultureInfo.InvariantCulture),
                                Description = kvp.Value.Description,
                                Unit = kvp.Value.Unit,
                                InheritanceChildType = kvp.Value.InheritanceChildType,
                            },
                            "bool" => new NodeProperty<bool>()
                            {
                                Inheritance = kvp.Value.Inheritance,
                                Value = bool.Parse(valueInput ?? throw new FormatException("Missing boolean value")),
                                Description = kvp.Value.Description,
                                Unit = kvp.Value.Unit,
                                InheritanceChildType = kvp.Value.InheritanceChildType,
                            },
                            "JsonDocument" => new NodeProperty<JsonDocument>()
                            {
                                Inheritance = kvp.Value.Inheritance,
                                Value = JsonSerializer.Deserialize<JsonDocument>(valueInput ?? throw new FormatException("Missing json document value"), _jsonSerializerOptions) ?? throw new FormatException("Could not parse json document"),
                                Description = kvp.Value.Description,
                                Unit = kvp.Value.Unit,
                                InheritanceChildType = kvp.Value.InheritanceChildType,
                            },
                            _ => throw new NotSupportedException($"Property type {typeInput} not supported."),
                        });
                    });
        }

        /// <summary>
        /// Returns the same dictionary instance built in the constructor, so every call sees the
        /// same NodePropertyBase objects.
        /// </summary>
        public IReadOnlyDictionary<string, NodePropertyBase> GetRootNodeProperties()
        {
            return _properties;
        }

        /// <summary>
        /// Returns a value only if the entry was stored as exactly NodeProperty&lt;T&gt;, with no
        /// numeric conversion. For example, a property configured as "long" and requested as int or
        /// double reaches the second FormatException. Both a missing name and a type mismatch raise
        /// FormatException.
        /// </summary>
        public T GetRequired<T>(string propertyName)
        {
            if (!_properties.TryGetValue(propertyName, out var nodePropertyBase))
            {
                throw new FormatException($"{propertyName} cannot be found.");
            }

            if (nodePropertyBase is NodeProperty<T> nodeProperty)
            {
                return nodeProperty.Value;
            }

            throw new FormatException($"{propertyName} should be of type {typeof(T).FullName}.");
        }

        /// <summary>
        /// Only for properties configured as "JsonDocument": the stored document is deserialized
        /// into T on every call, so each call produces a fresh result rather than a cached one.
        /// </summary>
        public T GetRequiredJsonDocument<T>(string propertyName)
        { 
            if (!_properties.TryGetValue(propertyName, out var nodePropertyBase))
            {
                throw new FormatException($"{propertyName} cannot be found.");
            }

            // A property of any other configured type, even "string" holding valid JSON text, is
            // rejected here.
            if (nodePropertyBase is not NodeProperty<JsonDocument> nodeProperty)
            {
                throw new FormatException($"{propertyName} should be of type JsonDocument.");
            }

            // A document holding the JSON literal null deserializes to null for a reference-type
            // T, and that null is turned into FormatException here.
            return JsonSerializer.Deserialize<T>(nodeProperty.Value, _jsonSerializerOptions) ??
                throw new FormatException($"Could not deserialize {propertyName} as {typeof(T).FullName}.");
        }
    }
}
