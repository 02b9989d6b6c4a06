using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace DrameVo.Data.Models.Connections;

/// <summary>
/// Portable, self-describing subset of <see cref="Connection"/> for export/import between systems.
///
/// Intentionally excludes framework references (User, RemoteUser, TrustedGroup, TrustedIdentityClaimType,
/// NotifyGroup/NotifyRecipients), credentials and runtime state (stats, status, collection status, SignalR
/// connection id) — those either cannot cross systems unchanged or are rebuilt on first use. Sensitive keys
/// are blanked in the configuration on export.
/// </summary>
public partial class ConnectionExportModel
{
    /// <summary>
    /// Static options used to serialize JSON values as a properly indented structure
    /// rather than an escaped string blob.
    /// </summary>
    private static readonly JsonSerializerOptions _indentedOptions = new()
    {
        WriteIndented = true
    };

    /// <summary>
    /// JsonConverter that serializes a string property containing raw JSON as structured JSON
    /// (so the configuration appears as readable JSON in the exported file,
    /// rather than a single-quoted escaped string).
    /// On reading, structured JSON is turned back into an indented JSON string.
    /// </summary>
    private sealed class RawJsonStringConverter : JsonConverter<string?>
    {
        /// <summary>
        /// Accepts null, a JSON string token (what Write emits for text that is not valid JSON), or
        /// structured JSON, which comes back as indented text.
        /// </summary>
        public override string? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            if (reader.TokenType == JsonTokenType.String)
            {
                return reader.GetString();
            }

            // ParseValue consumes the whole value and moves the reader past it. The re-indented
            // result can differ in whitespace from the text that was exported.
            using var document = JsonDocument.ParseValue(ref reader);
            return JsonSerializer.Serialize(document.RootElement, _indentedOptions);
        }

        public override void Write(Utf8JsonWriter writer, string? value, JsonSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            try
            {
                // Valid JSON is embedded as structure, so the configuration reads as JSON in the
                // file.
                using var document = JsonDocument.Parse(value);
                document.RootElement.WriteTo(writer);
            }
            catch (JsonException)
            {
                // Text that fails to parse is kept as an escaped string, so export does not fail
                // on a malformed configuration.
                writer.WriteStringValue(value);
            }
        }
    }

    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public string Url { get; set; } = string.Empty;
    public string? UserName { get; set; }

    /// <summary>
    /// The plugin-specific connection configuration, represented as JSON. Sensitive keys (api keys,
    /// secrets, tokens, passwords, credentials and certificates) are blanked in the top-level object
    /// and in nested objects on export.
    /// </summary>
    [JsonConverter(typeof(RawJsonStringConverter))]
    public string? Configuration { get; set; }

    public string Discriminator { get; set; } = string.Empty;
    /// <summary>
    /// ReadOnly and the four access flags default to true, so an imported payload that omits them
    /// gets true.
    /// </summary>
    public bool ReadOnly { get; set; } = true;

    public bool ReportMagicHasAccess { get; set; } = true;
    public bool AlertMagicHasAccess { get; set; } = true;
    public bool ConnectMagicHasAccess { get; set; } = true;
    public bool DataMagicHasAccess { get; set; } = true;

    public bool SuperAdminLock { get; set; }

    public int DatamartTimeSeriesDataMaxAgeMonths { get; set; }
    public int DatamartEventMaxAgeDays { get; set; }
    public string? DatamartConfigFile { get; set; } = string.Empty;

    public string? BackupFilePath { get; set; } = string.Empty;
    public string? BackupGitRepository { get; set; } = string.Empty;
    public string? BackupGitUsername { get; set; } = string.Empty;
    public string? BackupGitEmail { get; set; } = string.Empty;

    public DateTime? CredentialsExpiryDateTimeUtc { get; set; }

    /// <summary>
    /// System.Text.Json needs this to deserialize import payloads, because another public
    /// constructor is declared.
    /// </summary>
    public ConnectionExportModel()
    {
    }

    /// <summary>
    /// Projects a persisted <see cref="Connection"/> into its portable form, scrubbing sensitive keys
    /// from the configuration.
    /// </summary>
    public ConnectionExportModel(Connection connection)
    {
        ArgumentNullException.ThrowIfNull(connection);

        AlertMagicHasAccess = connection.AlertMagicHasAccess;
        BackupFilePath = connection.BackupFilePath;
        BackupGitEmail = connection.BackupGitEmail;
        BackupGitRepository = connection.BackupGitRepository;
        BackupGitUsername = connection.BackupGitUsername;
        // Only the configuration is scrubbed. The Git token and password are not copied at all.
        Configuration = ScrubSensitiveConfigKeys(connection.Configuration);
        ConnectMagicHasAccess = connection.ConnectMagicHasAccess;
        CredentialsExpiryDateTimeUtc = connection.CredentialsExpiryDateTimeUtc;
        DataMagicHasAccess = connection.DataMagicHasAccess;
        DatamartConfigFile = connection.DatamartConfigFile;
        DatamartEventMaxAgeDays = connection.DatamartEventMaxAgeDays;
        DatamartTimeSeriesDataMaxAgeMonths = connection.DatamartTimeSeriesDataMaxAgeMonths;
        Description = connection.Description;
        Discriminator = connection.Discriminator;
        Name = connection.Name;
        ReadOnly = connection.ReadOnly;
        ReportMagicHasAccess = connection.ReportMagicHasAccess;
        SuperAdminLock = connection.SuperAdminLock;
        Url = connection.Url;
        UserName = connection.UserName;
    }

    /// <summary>
    /// Materializes a new <see cref="Connection"/> from this portable model for persistence.
    /// Credentials and runtime state are reset.
    /// </summary>
    public Connection ToConnection()
    {
        // The password, its vector and the Git token start empty, and blanked configuration keys
        // stay empty, so credentials must be re-entered after import. Statuses start at Standby or
        // Unknown.
        return new Connection
        {
            AlertMagicHasAccess = AlertMagicHasAccess,
            BackupFilePath = BackupFilePath,
            BackupGitEmail = BackupGitEmail,
            BackupGitPersonalAccessTokenEncrypted = string.Empty,
            BackupGitRepository = BackupGitRepository,
            BackupGitUsername = BackupGitUsername,
            BackupCollectionStatus = DataCollectionStatus.Standby,
            Configuration = Configuration,
            ConnectMagicHasAccess = ConnectMagicHasAccess,
            ConnectionStatsJson = string.Empty,
            CredentialsExpiryDateTimeUtc = CredentialsExpiryDateTimeUtc,
            DataMagicHasAccess = DataMagicHasAccess,
            DatamartCollectionStatus = DataCollectionStatus.Standby,
            DatamartConfigFile = DatamartConfigFile,
            DatamartEventMaxAgeDays = DatamartEventMaxAgeDays,
            DatamartTimeSeriesDataMaxAgeMonths = DatamartTimeSeriesDataMaxAgeMonths,
            Description = Description,
            Discriminator = Discriminator,
            Name = Name,
            Password = null,
            PasswordVector = null,
            ReadOnly = ReadOnly,
            RemoteSystemStatus = ConnectionStatus.Unknown,
            RemoteSystemVersion = string.Empty,
            ReportMagicHasAccess = ReportMagicHasAccess,
            SignalRConnectionId = null,
            SuperAdminLock = SuperAdminLock,
            Url = Url,
            UserName = UserName
        };
    }

    /// <summary>
    /// Recursively walks the parsed configuration JSON, blanking any key whose name looks like a
    /// credential. Keys are scrubbed in the top-level object and in nested objects.
    /// </summary>
    private static string? ScrubSensitiveConfigKeys(string? configJson)
    {
        if (string.IsNullOrWhiteSpace(configJson))
        {
            return configJson;
        }

        try
        {
            var node = JsonNode.Parse(configJson);
            // Scalars have no keys to scrub and are returned as written. The literal null also
            // parses to a null node and ends up here.
            if (node is not JsonObject and not JsonArray)
            {
                return configJson;
            }

            // Mutates the parsed tree in place. The result is re-serialised even when nothing
            // matched, so formatting may change.
            ScrubJsonNode(node);

            // Use compact (no indentation) output for the scrubbed configuration.
            return node.ToJsonString(new JsonSerializerOptions { WriteIndented = false });
        }
        catch (JsonException)
        {
            return configJson;
        }
    }

    private static void ScrubJsonObject(JsonObject jsonObject)
    {
        // Keys are collected first and blanked after the loop, so the object is not changed while
        // it is being enumerated.
        var keysToBlank = new List<string>();

        foreach (var kvp in jsonObject)
        {
            // Case-insensitive substring match. For example, "ApiKey", "clientSecret",
            // "refresh_token" and "tokenUrl" all match.
            if (SensitiveKeyPattern().IsMatch(kvp.Key))
            {
                keysToBlank.Add(kvp.Key);
            }
            else
            {
                // Only values under non-matching keys are walked. A matching key's whole subtree
                // is replaced.
                ScrubJsonNode(kvp.Value);
            }
        }

        foreach (var key in keysToBlank)
        {
            // The key is kept, but its value, whatever its type, becomes an empty string.
            jsonObject[key] = "";
        }
    }

    private static void ScrubJsonNode(JsonNode? jsonNode)
    {
        if (jsonNode is JsonObject nestedObject)
        {
            ScrubJsonObject(nestedObject);
        }
        else if (jsonNode is JsonArray jsonArray)
        {
            // Elements are walked to reach nested objects. Plain strings in arrays are values, not
            // keys, so they are never blanked.
            foreach (var item in jsonArray)
            {
                ScrubJsonNode(item);
            }
        }
    }

    /// <summary>
    /// The pattern is unanchored, so it matches anywhere in a key. The optional separator covers
    /// api_key, api-key and apikey.
    /// </summary>
    [GeneratedRegex("(api[_\\-]?key|secret|token|password|credential|certificate|private[_\\-]?key|access[_\\-]?key)", RegexOptions.IgnoreCase)]
    private static partial Regex SensitiveKeyPattern();
}

/// <summary>
/// Request payload for importing connections from an exported file.
/// </summary>
public class ConnectionImportRequest
{
    /// <summary>
    /// These defaults keep both properties non-null when a payload omits them.
    /// </summary>
    public List<ConnectionExportModel> Connections { get; set; } = [];
    public ConnectionImportOptions Options { get; set; } = new();
}

/// <summary>
/// Controls how an import handles connections that collide by name with existing connections.
/// </summary>
public class ConnectionImportOptions
{
    public ConnectionImportDuplicateHandling DuplicateHandling { get; set; }

    /// <summary>
    /// Suffix appended to a name when <see cref="ConnectionImportDuplicateHandling"/> is
    /// <see cref="ConnectionImportDuplicateHandling.RenameWithSuffix"/>.
    /// </summary>
    public string RenameSuffix { get; set; } = " (1)";
}
