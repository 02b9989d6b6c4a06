using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;


/// <summary>
/// EventManagerSpec serves as an abstract base class for service agreement structures, providing common properties
/// while allowing derived classes to be stored as a single entity in the database. This abstraction reduces
/// the number of required tables, enables form generation based on type, maintains flexibility for future extensions,
/// and supports rule ordering through its index property.
/// </summary>
public abstract class EventManagerSpec : IdentifiedItem
{
  
    /// <summary>
    /// Sort order used to determine evaluation sequence relative to sibling specs
    /// </summary>
    [Comment("Sort order used to determine evaluation sequence relative to sibling specs")]
    public int Index { get; set; }

    /// <summary>
    /// Human-readable name for this spec, used for identification and reporting purposes
    /// </summary>
    [Comment("Human-readable name for this spec, used for identification and reporting purposes")]
    public string Name { get; set; } = string.Empty;
    
    /// <summary>
    /// Free-text comment for debugging and internal documentation purposes
    /// </summary>
    [Comment("Free-text comment for debugging and internal documentation purposes")]
    public string Comment { get; set; } = string.Empty;

    /// <summary>
    /// NCalc expression evaluated to determine whether this spec applies
    /// </summary>
    [Comment("NCalc expression evaluated to determine whether this spec applies")]
    public string Condition { get; set; } = string.Empty;

    /// <summary>
    /// Stable unique identifier for this spec, used for cross-referencing independent of the primary key
    /// </summary>
    [Comment("Stable unique identifier for this spec, used for cross-referencing independent of the primary key")]
    public Guid UniqueId { get; set; } = Guid.NewGuid();
}
