using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Represents an EventManagerVersion. All properties of this entity are literally optional since an 
/// EventManagerVersion does not need to be defined (via constants 
/// or calculations) nor does it need to have service agreements nor mappings.
/// </summary>
public class EventManagerVersion : NamedItem
{
    /// <summary>
    /// Backing field for VersionNumber, so that setting the number can also rewrite Name.
    /// </summary>
    private int versionNumber;

    /// <summary>
    /// Foreign key to the EventManager to which this version belongs
    /// </summary>
    [Comment("Foreign key to the EventManager to which this version belongs")]
    public int EventManagerId { get; set; }

    /// <summary>
    /// Owning EventManager. VersionNumber counts up for each EventManager, not across all of them.
    /// </summary>
    public virtual EventManager EventManager { get; set; }

    /// <summary>
    /// Whether deduplication of matching payloads/alerts is enabled for this EventManager version
    /// </summary>
    [Comment("Whether deduplication of matching payloads/alerts is enabled for this EventManager version")]
    public bool DeduplicationEnabled 
    { 
        get; 
        set; 
    }

    /// <summary>
    /// Number of seconds an EventManagerDeduplicationCacheEntry is retained in the 
    /// cache before it expires, i.e. the value to which ExpirationDateTimeUtc is 
    /// set when a MetricAssociation/MetricDimension is set into the cache. Only 
    /// relevant when DeduplicationEnabled is true.
    /// </summary>
    [Comment("Number of seconds an entry stays in the deduplication cache before it expires, when DeduplicationEnabled is true")]
    public int DeduplicationCacheTimeoutSeconds { get; set; } = 60;

    /// <summary>
    /// A JSON string containing extra configuration information to facilitate
    /// extensibility/customization of the system
    /// </summary>
    [Comment("A JSON string containing extra configuration information for extensibility")]
    public string ExtrasJson { get; set; } = string.Empty;

    /// <summary>
    /// These nullable collections stay null until loaded or assigned. A version may have none of
    /// each, so check for null as well as for empty.
    /// </summary>
    public ICollection<EventManagerCalculation>? Calculations { get; set; }
    
    public ICollection<EventManagerDeduplicationMapping>? DeduplicationMappings { get; set; }
    
    public ICollection<EventManagerDeduplicationFieldTransformation>? DeduplicationFieldTransformations { get; set; }

    public ICollection<EventManagerIncidentSpec>? IncidentSpecs { get; set; }

    public ICollection<EventManagerSnippet>? Snippets { get; set; }

    public ICollection<EventManagerTest>? Tests { get; set; }

    /// <summary>
    /// These are declared non-nullable but have no initializer, so they are still null until loaded
    /// or assigned.
    /// </summary>
    public ICollection<EventManagerTestPayload> TestPayloads { get; set; }

    public ICollection<EventManagerPayload> Payloads { get; set; }

    /// <summary>
    /// UTC date and time at which this EventManagerVersion was first published, or null if it has not yet been published
    /// </summary>
    [Comment("UTC date and time of first publication, if this version has been published; null if it is still a draft")]
    public DateTime? PublishedDateTimeUtc { get; set; }
    
    /// <summary>
    /// The human-readable version number of this EventManagerVersion (distinct from the Id),
    /// which is incremented by 1 for each new version of a given EventManager and is
    /// what the UI shows as the version number. Setting this property also updates Name
    /// to a human readable display value.
    /// </summary>
    [Comment("Human-readable version number (distinct from Id), shown in the UI and incremented by 1 for each new version of this EventManager")]
    public int VersionNumber
    {
        
        get => versionNumber;
        // Name is derived and overwritten on every set; for example, VersionNumber = 3 sets Name
        // to "Version 3". Any Name assigned earlier is lost. EF Core finds versionNumber as the
        // backing field by convention and writes it directly when loading, so loaded rows keep
        // their stored Name.
        set
        {
            versionNumber = value;
            Name = $"Version {value}";
        }
    }
    
    /// <summary>
    /// Sample/template JSON payload used as a starting point when authoring and testing
    /// this EventManager version's configuration
    /// </summary>
    [Comment("Sample/template JSON payload used as a starting point when authoring and testing this EventManager version's configuration")]
    public string PayloadJson { get; set; } = "{\r\n}";
}
