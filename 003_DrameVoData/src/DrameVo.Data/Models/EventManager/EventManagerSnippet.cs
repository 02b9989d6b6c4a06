using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Provides reusable NCalc expression fragments which can be referenced from other
/// EventManager expressions (calculations, field mappings, conditions, triggers) in
/// the same EventManagerVersion.
/// </summary>
public class EventManagerSnippet : IdentifiedItem
{
    /// <summary>
    /// Foreign key to the EventManagerVersion to which this snippet belongs
    /// </summary>
    [Comment("Foreign key to the EventManagerVersion to which this snippet belongs")]
    public int EventManagerVersionId { get; set; }
    
    /// <summary>
    /// Snippets are scoped to a version. A key referenced from one version's expressions resolves
    /// only against snippets that have the same EventManagerVersionId.
    /// </summary>
    public virtual EventManagerVersion EventManagerVersion { get; set; }
    
    /// <summary>
    /// The name by which this reusable NCalc expression fragment is referenced from other
    /// EventManager expressions
    /// </summary>
    [Comment("The name by which this reusable NCalc expression fragment is referenced from other EventManager expressions")]
    public required string Key { get; set; }
    
    /// <summary>
    /// The NCalc expression fragment which is made available to the evaluator under this snippet's Key
    /// </summary>
    [Comment("The NCalc expression fragment made available to the evaluator under this snippet's Key")]
    public required string Value { get; set; }

    /// <summary>
    /// Free-text comment describing the purpose of this snippet, for internal documentation purposes
    /// </summary>
    [Comment("Free-text comment describing the purpose of this snippet, for internal documentation purposes")]
    public string Comment { get; set; } = string.Empty;
}
