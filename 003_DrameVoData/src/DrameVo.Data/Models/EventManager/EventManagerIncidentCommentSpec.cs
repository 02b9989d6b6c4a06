/*
 * Holds a comment spec that belongs to one incident spec, linked by a foreign key id and a
 * navigation property.
 */
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class EventManagerIncidentCommentSpec : EventManagerCommentSpec
{
    [Comment("Foreign key reference to the EventManagerIncidentSpec to which this comment spec belongs")]
    public int EventManagerIncidentSpecId { get; set; }
    public virtual EventManagerIncidentSpec EventManagerIncidentSpec { get; set; }
}
