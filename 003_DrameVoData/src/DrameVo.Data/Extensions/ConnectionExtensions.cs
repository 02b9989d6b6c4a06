/*
 * Reads per-type metadata from the attributes on ConnectionType enum members through reflection,
 * and classifies connection types for alert support using fixed lists. It also parses and
 * validates a Git connection's JSON configuration, and totals device counts from Meraki
 * statistics. The reflection lookups follow one order: get the value's enum name, then the field
 * with that name, then the attribute on that field. Most methods read connection.ConnectionType
 * inside a try and turn a FormatException, an unmapped discriminator, into null or false. The Git
 * parser instead rethrows that exception, and any JSON error, as InvalidDataException.
 */
using DrameVo.Data.Attributes;
using DrameVo.Data.Models.ConnectionStats;
using DrameVo.Data.Models.Connections;
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DrameVo.Data.Extensions;

public static class ConnectionExtensions
{
    public static string? GetDefaultUrl(this Connection? connection)
    {
        if (connection == null)
        {
            return null;
        }

        try
        {
            // Reading ConnectionType is what can raise FormatException, so the call to the enum
            // overload sits inside the try.
            return GetDefaultUrl(connection.ConnectionType);
        }
        catch (FormatException)
        {
            // Discriminator didn't map to an actual Connection Type, e.g. bad data
            return null;
        }
    }

    public static string? GetDefaultUrl(ConnectionType connectionType)
    {
        var type = connectionType.GetType();
        // GetEnumName returns null for a value with no named member, such as an integer cast
        // outside the enum's range, so the field lookup is skipped.
        var enumName = type.GetEnumName(connectionType);
        if (enumName == null)
        {
            return null;
        }

        var memberInfo = type.GetField(enumName);
        var attributes = memberInfo?.GetCustomAttributes(typeof(ConnectionTypeDefaultUrlAttribute), false);
        var attribute = attributes?.SingleOrDefault();
        // A member without the attribute, or whose UrlString is empty or whitespace, is treated as
        // having no default URL.
        if (attribute == null || attribute is not ConnectionTypeDefaultUrlAttribute connectionTypeDefaultUrlAttribute || string.IsNullOrWhiteSpace(connectionTypeDefaultUrlAttribute.UrlString))
        {
            return null;
        }

        return connectionTypeDefaultUrlAttribute.UrlString;
    }

    public static bool HasStatistics(this Connection connection)
    {
        try
        {
            var type = connection.ConnectionType.GetType();
            var enumName = type.GetEnumName(connection.ConnectionType);
            if (enumName == null)
            {
                return false;
            }
            var memberInfo = type.GetField(enumName);
            var attributes = memberInfo?.GetCustomAttributes(typeof(HasStatisticsAttribute), false);
            // The bare catch below turns any failure here into false, including Cast or
            // SingleOrDefault throwing.
            var attribute = attributes?.Cast<HasStatisticsAttribute>().SingleOrDefault();
            // The attribute must be present and its HasStatistics flag set, so an attribute
            // carrying false opts that type out.
            return attribute != null && attribute.HasStatistics;
        }
        catch (FormatException)
        {
            // Discriminator didn't map to an actual Connection Type, e.g. bad data
            return false;
        }
        catch
        {
            return false;
        }
    }

    public static bool TypeSupportsAlertMagic(this Connection connection)
    {
        // A type counts as supporting alerts if it is in either the AMS list or the IMS list.
        return TypeSupportsAlertMagicAms(connection) || TypeSupportsAlertMagicIms(connection);
    }

    public static bool TypeSupportsAlertMagicAms(this Connection connection)
    {
        try
        {
            var connectionType = connection.ConnectionType;
            return connectionType is ConnectionType.AlertOps or ConnectionType.ConnectWiseAutomate;
        }
        catch (FormatException)
        {
            // Discriminator didn't map to an actual Connection Type, e.g. bad data
            return false;
        }
    }

    public static bool TypeSupportsAlertMagicIms(this Connection connection)
    {
        try
        {
            var connectionType = connection.ConnectionType;
            return connectionType switch
            {
                ConnectionType.AutoTask or
                ConnectionType.Cherwell or
                ConnectionType.ConnectWiseManage or
                ConnectionType.Jira or
                ConnectionType.ServiceNow or
                ConnectionType.MicrosoftDataverse or
                ConnectionType.SolarWindsServiceDesk => true,
                _ => false
            };
        }
        catch (FormatException)
        {
            // Discriminator didn't map to an actual Connection Type, e.g. bad data
            return false;
        }
    }

    public static bool CanBeReadOnly(this Connection? connection)
    {
        if (connection == null)
        {
            return false;
        }

        try
        {
            var type = connection.ConnectionType.GetType();

            var enumName = type.GetEnumName(connection.ConnectionType);
            if (enumName == null)
            {
                return false;
            }
            var memberInfo = type.GetField(enumName);
            var attributes = memberInfo?.GetCustomAttributes(typeof(CanBeReadOnlyAttribute), false);
            var attribute = attributes?.SingleOrDefault();
            // Presence of the attribute alone decides the result, unlike HasStatistics, which also
            // reads a flag from it.
            return attribute != null;
        }
        catch (FormatException)
        {
            // Discriminator didn't map to an actual Connection Type, e.g. bad data
            return false;
        }
    }

    /// <summary>
    /// Shared by every Git configuration parse; the string enum converter lets enum-typed
    /// properties in the JSON be written as member names.
    /// </summary>
    private static readonly JsonSerializerOptions _options = new()
    {
        Converters =
        {
            new JsonStringEnumConverter(),
        }
    };

    public static GitConnectionConfiguration GetAndValidateGitConnectionConfiguration(
        this Connection connection)
    {
        try
        {
            // The type check runs first, so a non-Git connection with empty configuration reports
            // the type mismatch rather than the missing JSON.
            if (connection.ConnectionType != ConnectionType.Git)
            {
                throw new InvalidDataException(
                    $"The Connection is not a {ConnectionType.Git.GetEnumDescription()} Connection");
            }

            if (string.IsNullOrWhiteSpace(connection.Configuration))
            {
                throw new InvalidDataException(
                    "The Connection configuration is empty. It should be valid JSON that contains Branch and FileSystemMountPoint properties, e.g. { \"FileSystemMountPoint\": \"/My Git Drive\", \"Branch\": \"main\" }");
            }

            var connectionConfiguration =
                JsonSerializer.Deserialize<GitConnectionConfiguration>(connection.Configuration, _options);
            // Deserialize returns null when the JSON is the literal null, which is reported as
            // invalid rather than returned.
            if (connectionConfiguration == null)
            {
                throw new InvalidDataException(
                    "The Connection configuration JSON is invalid or missing one or more of the required fields (Branch and FileSystemMountPoint)");
            }

            // Parsing only checks the JSON's shape; the configuration's own validation runs next,
            // before the object is returned.
            connectionConfiguration.ValidateOrThrowInvalidDataException();
            return connectionConfiguration;
        }
        catch (FormatException exception)
        {
            // Discriminator didn't map to an actual Connection Type, e.g. bad data
            throw new InvalidDataException(
                $"Invalid Connection type discriminator '{connection.Discriminator}' for Connection ID {connection.Id}. This Connection has corrupt data.",
                exception);
        }
        catch (JsonException exception)
        {
            // The JsonException is kept as the inner exception, so callers see one exception type
            // for every invalid configuration.
            throw new InvalidDataException(
                "An exception occurred de-serializing the Connection configuration JSON - it is invalid.", exception);
        }
    }

    /// <summary>
    /// Stats maps each network to a set of key/count pairs, and only entries keyed exactly "Total"
    /// are added up. For example, networks with Totals of 3 and 5 give 8.
    /// </summary>
    public static int GetTotalDevices(this MerakiConnectionStatistics merakiConnectionStatistics)
    {
        if (merakiConnectionStatistics.Stats == null)
        {
            return 0;
        }

        var totalDevices = 0;
        foreach (var networkStats in merakiConnectionStatistics.Stats)
        {
            // A network whose value is null yields null here, which the next line counts as 0.
            var networkTotal = networkStats.Value?
                .Where(kvp => kvp.Key == "Total")
                .Sum(kvp => kvp.Value);
            totalDevices += networkTotal ?? 0;
        }
        return totalDevices;
    }
}
