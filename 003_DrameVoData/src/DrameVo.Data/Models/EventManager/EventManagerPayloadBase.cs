using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Common base for all payload types used within an EventManager
/// </summary>
public abstract class EventManagerPayloadBase : NamedItem
{
    /// <summary>
    /// Foreign key to the EventManagerVersion to which this payload belongs
    /// </summary>
    [Comment("Foreign key to the EventManagerVersion to which this payload belongs")]
    public int EventManagerVersionId { get; set; }
    
    /// <summary>
    /// Owning version. Real and test payloads share this base, so both the Payloads and
    /// TestPayloads collections of a version resolve through EventManagerVersionId.
    /// </summary>
    public virtual EventManagerVersion EventManagerVersion { get; set; }
    
    /// <summary>
    /// JSON body of the payload - either a real received notification or a test payload 
    /// used for authoring/testing EventManager processing
    /// </summary>
    [Comment("JSON body of the payload - either a real received notification or a test payload used for authoring/testing EventManager processing")]
    public required string BodyJson { get; set; }
    
    /// <summary>
    /// Stable unique identifier for this payload, used for cross-referencing independent of the primary key
    /// </summary>
    [Comment("Stable unique identifier for this payload, used for cross-referencing independent of the primary key")]
    public Guid UniqueId { get; set; } = Guid.NewGuid();
}
