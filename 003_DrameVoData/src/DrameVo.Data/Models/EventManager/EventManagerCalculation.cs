using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Represents an EventManagerCalculation
/// </summary>
public class EventManagerCalculation : IdentifiedItem
{
    /// <summary>
    /// Foreign key reference to the EventManagerVersion to which this calculation belongs
    /// </summary>
    [Comment("Foreign key reference to the EventManagerVersion to which this calculation belongs")]
    public int EventManagerVersionId { get; set; }
    
    /// <summary>
    /// Navigation to the owning version; EventManagerVersionId above holds the key value, and the
    /// two must agree when both are set before saving. It is virtual, so it can be lazy-loaded when
    /// EF Core lazy-loading proxies are enabled.
    /// </summary>
    public virtual EventManagerVersion EventManagerVersion { get; set; }
    
    /// <summary>
    /// The substitution key used to reference this calculation's result from other NCalc expressions
    /// </summary>
    [Comment("The substitution key used to reference this calculation's result from other NCalc expressions")]
    public required string Key { get; set; }
    
    /// <summary>
    /// The NCalc expression evaluated to produce this calculation's result
    /// </summary>
    [Comment("The NCalc expression evaluated to produce this calculation's result")]
    public required string Expression { get; set; }
    
    /// <summary>
    /// Whether the calculation result is cached for the scope of the notification, avoiding re-evaluation
    /// </summary>
    [Comment("Whether the calculation result is cached for the scope of the notification, avoiding re-evaluation")]
    public bool IsCached { get; set; } = true;
    
    /// <summary>
    /// Free-text comment for internal documentation purposes
    /// </summary>
    [Comment("Free-text comment for internal documentation purposes")]
    public string Comment { get; set; } = string.Empty;
}
