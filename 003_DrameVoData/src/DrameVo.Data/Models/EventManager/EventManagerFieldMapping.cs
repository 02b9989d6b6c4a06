using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Serves as a base class for both compound and single value implementations 
/// of an EventManager.Mapping. This abstraction enables mappings to include either 
/// single values or CDMs, provides flexibility for future expansion, maintains dedup 
/// cache functionality through conversion methods, and correctly stores CDM compound values.
/// </summary>
public abstract class EventManagerFieldMapping : IdentifiedItem
{
    /// <summary>
    /// Name of the target field to populate in the external incident/problem management system
    /// </summary>
    [Comment("Name of the target field to populate in the external incident/problem management system")]
    public required string Field { get; set; }
    
    /// <summary>
    /// NCalc expression evaluated to compute the value written to the target field
    /// </summary>
    [Comment("NCalc expression evaluated to compute the value written to the target field")]
    public required string Expression { get; set; }

    /// <summary>
    /// NCalc condition under which this field mapping applies
    /// </summary>
    [Comment("NCalc condition under which this field mapping applies")]
    public required string Condition { get; set; }

    /// <summary>
    /// Sort order used to determine evaluation sequence relative to sibling field mappings
    /// </summary>
    [Comment("Sort order used to determine evaluation sequence relative to sibling field mappings")]
    public int Index { get; set; }
    
    /// <summary>
    /// Free-text comment for internal documentation purposes
    /// </summary>
    [Comment("Free-text comment for internal documentation purposes")]
    public string Comment { get; set; } = string.Empty;
    
    /// <summary>
    /// Stable unique identifier for this field mapping, used for cross-referencing independent of the primary key
    /// </summary>
    [Comment("Stable unique identifier for this field mapping, used for cross-referencing independent of the primary key")]
    public Guid UniqueId { get; set; }= Guid.NewGuid();
}
