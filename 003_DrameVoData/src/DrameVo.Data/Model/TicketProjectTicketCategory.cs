/*
 * Names a ticket category within one project and owns its sub-categories, forming a two-level
 * category tree.
 */
namespace DrameVo.Data;

public class TicketProjectTicketCategory : NamedItem {
	#region Constructors

	/// <summary>
	/// Creates the sub-category list so children can be added to a new category.
	/// </summary>
	public TicketProjectTicketCategory() {
		SubCategories = new List<TicketProjectTicketSubCategory>();
	}

	#endregion

	#region Properties (db columns)

	[Comment("Foreign key reference to the TicketProject that this category belongs to"), Required]
	public int TicketProjectId { get; set; }

	#endregion

	#region Relationships

	public virtual TicketProject? TicketProject { get; set; }
	public virtual ICollection<TicketProjectTicketSubCategory> SubCategories { get; set; }

	#endregion
}
