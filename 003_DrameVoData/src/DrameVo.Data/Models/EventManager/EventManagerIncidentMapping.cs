using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// This can represent a calculation or a constant to be placed in an ems specified by its parent.
/// These can either be a payload field or a a custom EventManager.Constant
/// </summary>
public class EventManagerIncidentMapping : EventManagerFieldMapping
{
    /// <summary>
    /// Foreign key reference to the EventManagerIncidentSpec to which this field mapping belongs
    /// </summary>
    [Comment("Foreign key reference to the EventManagerIncidentSpec to which this field mapping belongs")]
    public int EventManagerIncidentSpecId { get; set; }
    
    /// <summary>
    /// Navigation to the owning incident spec. It is not virtual, so it is populated only when
    /// explicitly included or already tracked.
    /// </summary>
    public EventManagerIncidentSpec EventManagerIncidentSpec { get; set; }

}
