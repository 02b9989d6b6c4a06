/*
 * Stores one directed link between two tickets, typed by a workflow relationship type. Direction
 * matters: for "A blocks B", A is the source and B is the target.
 */
namespace DrameVo.Data;

public class TicketRelationship : IdentifiedItem {
	#region Constructors

	public TicketRelationship() { }

	#endregion

	#region Properties (db columns)

	[Comment("Foreign key reference to the Ticket that is the source (origin) of this relationship"), Required]
	public int SourceTicketId { get; set; }

	/// <summary>
	/// Nothing in this class stops the source and target IDs from being equal.
	/// </summary>
	[Comment("Foreign key reference to the Ticket that is the target of this relationship"), Required]
	public int TargetTicketId { get; set; }

	/// <summary>
	/// The type row gives the link its meaning, so the same pair of tickets can carry several links
	/// of different types.
	/// </summary>
	[Comment("Foreign key reference to the TicketWorkflowRelationshipType describing the nature of this relationship (e.g. Blocks, Relates To)"), Required]
	public int RelationshipTypeId { get; set; }

	#endregion

	#region Relationships

	public virtual Ticket? SourceTicket { get; set; }
	public virtual Ticket? TargetTicket { get; set; }
	public virtual TicketWorkflowRelationshipType? RelationshipType { get; set; }

	#endregion
}
