/*
 * Root of one integration's configuration, gathering the expression building blocks (Constants,
 * Snippets, Calculations), optional upstream and downstream system settings, the IncidentSpecs
 * with their nested problem, comment, mapping and action configs, and the test payloads and tests.
 * Collections start empty and the nested system and deduplication configs start null, so an
 * instance built without data has no specs.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DrameVo.Data.Interchange.AlertMagic.V1;

public class IntegrationConfig
{
    public string Name { get; set; } = string.Empty;

    [DisplayName("Configuration version")]
    [Description("This is the version of the configuration, commonly a date/time or major.minor string.")]
    public string Version { get; set; } = string.Empty;

    /// <summary>
    /// Falls back to the text "Unknown" rather than an empty string when no account is given.
    /// </summary>
    [DisplayName("Account identifier")]
    [Description("This is an identifier for the account under which processing occurs.")]
    public string AccountIdentifier { get; set; } = "Unknown";

    /// <summary>
    /// DefaultValue(90) is only metadata; the initializer is what puts 90 on a new instance, so the
    /// two values must be changed together.
    /// </summary>
    [DisplayName("AuditItem maximum age in days")]
    [Description("The minimum number of days that audit items should be kept.")]
    [DefaultValue(90)]
    public int AuditItemMaxAgeDays { get; set; } = 90;

    [DisplayName("Constants collection")]
    [Description("A collection of Constants to be substituted during expression evaluation.")]
    public IList<Constant> Constants { get; set; } = new List<Constant>();
    
    [DisplayName("Snippets collection")]
    [Description("A collection of Snippets to be substituted during expression evaluation.")]
    public IList<Snippet> Snippets { get; set; } = new List<Snippet>();

    [DisplayName("Calculations collection")]
    [Description("A collection of calculations to be used during expression evaluation.")]
    public IList<Calculation> Calculations { get; set; } = new List<Calculation>();

    /// <summary>
    /// Defaults to an empty JSON object, written with a CRLF line break between the braces.
    /// </summary>
    [DisplayName("Payload JSON")]
    [Description("The default payload JSON template for this integration.")]
    public string PayloadJson { get; set; } = "{\r\n}";

    /// <summary>
    /// Null when no alert system is configured, so readers must check it before using AMS settings.
    /// </summary>
    [DisplayName("Alert Management System (AMS) configuration")]
    [Description("Configuration of the upstream Alert Management System. Used in scenarios where calls back to the source AMS are required for logic evaluation.")]
    public AlertManagementSystemConfig? AlertManagementSystemConfig { get; set; }

    [DisplayName("Incident Management System (IMS) configuration")]
    [Description("Configuration of the downstream Incident Management System. Used to query existing entities as well as and create or modify as required.")]
    public IncidentManagementSystemConfig? IncidentManagementSystemConfig { get; set; }

    /// <summary>
    /// MinLength(1) is enforced only when DataAnnotations validation runs; the default empty list
    /// fails that check, so a valid config needs at least one spec.
    /// </summary>
    [DisplayName("Incident spec configurations")]
    [Description("A list of Incident spec configurations used to define behaviour when an alert is received.")]
    [MinLength(1)]
    public IList<IncidentSpecConfig> IncidentSpecs { get; set; } = new List<IncidentSpecConfig>();

    /// <summary>
    /// TenantId, EventManagerId and EventManagerVersionId all stay 0 when they are not supplied.
    /// </summary>
    [DisplayName("DrameVo Tenant Id")]
    [Description("The Id of the tenant with which this integration is associated.")]
    public int TenantId { get; set; }

    [DisplayName("DrameVo Event Manager Id")]
    [Description("The Id of the integration/event manager associated with this integration.")]
    public int EventManagerId { get; set; }

    [DisplayName("DrameVo Event Manager Version Id")]
    [Description("The Id of the backend config version associated with this integration.")]
    public int EventManagerVersionId { get; set; }

    /// <summary>
    /// Null means no deduplication settings were supplied.
    /// </summary>
    public DeduplicationConfig? Deduplication { get; set; }

    [DisplayName("Test payloads configurations")]
    public IList<TestPayloadConfig> TestPayloads { get; set; } = new List<TestPayloadConfig>();

    [DisplayName("Tests configurations")]
    public IList<TestConfig> Tests { get; set; } = new List<TestConfig>();

    public string? Description { get; set; }
}
