using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// This can represent a calculation or a constant to be placed in an ems specified by its parent.
/// These can either be a payload field or a a custom EventManager.Constant
/// </summary>
public class EventManagerProblemMapping : EventManagerFieldMapping
{
    /// <summary>
    /// Foreign key to the EventManagerProblemSpec to which this field mapping belongs
    /// </summary>
    [Comment("Foreign key to the EventManagerProblemSpec to which this field mapping belongs")]
    public int EventManagerProblemSpecId { get; set; }
    
    /// <summary>
    /// Navigation to the owning problem spec. It is not virtual, so it loads only when explicitly
    /// included or already tracked.
    /// </summary>
    public EventManagerProblemSpec EventManagerProblemSpec { get; set; }
}
