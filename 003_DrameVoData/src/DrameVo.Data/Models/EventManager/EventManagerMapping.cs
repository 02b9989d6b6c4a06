using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Represents a mapping of keys and values which may or may not directly correspond 
/// to ALMT metrics and incidents of similar. If the key matches metric dimension, 
/// metric metadata, an additional custom dimension, or a related field, the value 
/// of the mapping should be placed in the associated object. Otherwise, it remains 
/// a mapping which can be accessed with getFunction
/// </summary>
public abstract class EventManagerMapping:IdentifiedItem
{
    /// <summary>
    /// Foreign key to the EventManagerVersion to which this mapping belongs
    /// </summary>
    [Comment("Foreign key to the EventManagerVersion to which this mapping belongs")]
    public int EventManagerVersionId { get; set; }
    
    /// <summary>
    /// The EventManagerVersion to which this mapping belongs
    /// </summary>
    public virtual EventManagerVersion EventManagerVersion { get; set; }
    
    /// <summary>
    /// The field or key being mapped
    /// </summary>
    [Comment("The field or key being mapped")]
    public required string Key { get; set; }
    
    /// <summary>
    /// The value or transformation applied for the mapped key
    /// </summary>
    [Comment("The value or transformation applied for the mapped key")]
    public required string Value { get; set; }
    
    /// <summary>
    /// Free-text comment for internal documentation purposes
    /// </summary>
    [Comment("Free-text comment for internal documentation purposes")]
    public string Comment { get; set; } = string.Empty;
}
