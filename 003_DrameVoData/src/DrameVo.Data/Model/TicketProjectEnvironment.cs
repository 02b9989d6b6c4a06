/*
 * Names one deployment environment belonging to a project, with only the project key beyond the
 * inherited name fields.
 */
namespace DrameVo.Data;

public class TicketProjectEnvironment : NamedItem {
	#region Constructors

	public TicketProjectEnvironment() { }

	#endregion

	#region Properties (db columns)

	[Comment("Foreign key reference to the TicketProject that this deployment environment belongs to"), Required]
	public int TicketProjectId { get; set; }

	#endregion

	#region Relationships

	public virtual TicketProject? TicketProject { get; set; }

	#endregion
}
