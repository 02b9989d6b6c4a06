using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Comment spec attached to a problem spec rather than an incident spec.
/// </summary>
public class EventManagerProblemCommentSpec : EventManagerCommentSpec
{
    /// <summary>
    /// Foreign key to the EventManagerProblemSpec to which this comment spec belongs
    /// </summary>
    [Comment("Foreign key to the EventManagerProblemSpec to which this comment spec belongs")]
    public int EventManagerProblemSpecId { get; set; }
    public EventManagerProblemSpec EventManagerProblemSpec { get; set; }
}
