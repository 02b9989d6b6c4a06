/*
 * Defines a named component within one project. Tickets link to components through
 * TicketProjectComponentAssociation rows, so one ticket can have many components and one component
 * many tickets.
 */
namespace DrameVo.Data;
public class TicketProjectComponent : NamedItem {
	#region Constructors

	/// <summary>
	/// Creates the association collection so links can be added to a new component.
	/// </summary>
	public TicketProjectComponent( ) {
		ComponentAssociations = new List<TicketProjectComponentAssociation>( );
	}

	#endregion

	#region Properties (db columns)

	[Comment("Foreign key reference to the TicketProject that this component belongs to"), Required]
	public int TicketProjectId { get; set; }
	[Comment("Indicates whether this component is active and available for assignment to tickets")]
	public bool IsActive { get; set; } = true;

	#endregion

	#region Relationships

	public virtual TicketProject? TicketProject { get; set; }
	public virtual ICollection<TicketProjectComponentAssociation> ComponentAssociations { get; set; }

	#endregion
}
