/*
 * Defines a time-boxed sprint in one project, with a goal, planned start and end, actual
 * completion time and a flag marking the current default sprint. Tickets point to a sprint through
 * Ticket.TicketSprintId.
 */
namespace DrameVo.Data;

public class TicketSprint : NamedItem {
	#region Constructors

	/// <summary>
	/// Creates the ticket list so tickets can be attached to a new sprint.
	/// </summary>
	public TicketSprint() {
		Tickets = new List<Ticket>();
	}

	#endregion

	#region Properties (db columns)

	[Comment("Foreign key reference to the TicketProject that this sprint belongs to"), Required]
	public int TicketProjectId { get; set; }

	[Comment("Goal statement describing what this sprint is intended to achieve")]
	public string? SprintGoal { get; set; }

	[Comment("Date the sprint begins"), Required]
	public DateTimeOffset StartDate { get; set; }

	[Comment("Date the sprint is scheduled to end"), Required]
	public DateTimeOffset EndDate { get; set; }

	[Comment("Date and time the sprint was officially completed; null while the sprint is still in progress")]
	public DateTimeOffset? CompletedDate { get; set; }

	[Comment("Whether this is the tenant's/project's current default sprint; enforced to 1 per TenantId+TicketProjectId so tickets without an explicit sprint are pooled under the active one")]
	public bool IsActive { get; set; }

	#endregion

	#region Relationships

	public virtual TicketProject? TicketProject { get; set; }
	public virtual ICollection<Ticket> Tickets { get; set; }

	#endregion
}
