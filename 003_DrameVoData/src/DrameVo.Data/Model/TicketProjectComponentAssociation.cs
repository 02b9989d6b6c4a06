/*
 * Join row for the many-to-many link between tickets and project components. Each row holds
 * exactly one ticket ID and one component ID.
 */
namespace DrameVo.Data;
public class TicketProjectComponentAssociation : IdentifiedItem {
	#region Constructors

	public TicketProjectComponentAssociation() { }

	#endregion

	#region Properties (db columns)

	/// <summary>
	/// Both keys default to 0 and [Required] cannot reject that for an int, so both must be set
	/// before saving.
	/// </summary>
	[Comment("Foreign key reference to the Ticket linked to the project component"), Required]
	public int TicketId { get; set; }

	[Comment("Foreign key reference to the TicketProjectComponent linked to the ticket"), Required]
	public int TicketProjectComponentId { get; set; }

	#endregion

	#region Relationships

	public virtual Ticket? Ticket { get; set; }
	public virtual TicketProjectComponent? TicketProjectComponent { get; set; }

	#endregion
}
