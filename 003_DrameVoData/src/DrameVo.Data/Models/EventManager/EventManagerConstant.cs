using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Represents an EventManagerConstant
/// </summary>
public class EventManagerConstant : IdentifiedItem
{
    /// <summary>
    /// Foreign key reference to the EventManager to which this constant belongs
    /// </summary>
    [Comment("Foreign key reference to the EventManager to which this constant belongs")]
    public int EventManagerId { get; set; }
    
    /// <summary>
    /// Constants belong to the EventManager itself rather than to one EventManagerVersion, unlike
    /// calculations, snippets and mappings, so a constant's Key and Value are not tied to any
    /// single version.
    /// </summary>
    public virtual EventManager EventManager { get; set; }
    
    /// <summary>
    /// The substitution key used to reference this constant's value from NCalc expressions
    /// </summary>
    [Comment("The substitution key used to reference this constant's value from NCalc expressions")]
    public required string Key { get; set; }
    
    /// <summary>
    /// The fixed value substituted wherever this constant's Key is referenced
    /// </summary>
    [Comment("The fixed value substituted wherever this constant's Key is referenced")]
    public required string Value { get; set; }
    
    /// <summary>
    /// Free-text comment for internal documentation purposes
    /// </summary>
    [Comment("Free-text comment for internal documentation purposes")]
    public string Comment { get; set; } = string.Empty;
}
