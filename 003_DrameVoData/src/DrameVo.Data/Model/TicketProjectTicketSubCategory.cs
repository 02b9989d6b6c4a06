/*
 * Names a second-level category that hangs under exactly one TicketProjectTicketCategory. The
 * project is reached only through that parent.
 */
namespace DrameVo.Data;

public class TicketProjectTicketSubCategory : NamedItem {
	#region Constructors

	public TicketProjectTicketSubCategory() { }

	#endregion

	#region Properties (db columns)

	/// <summary>
	/// Non-nullable, so every sub-category must have a parent category.
	/// </summary>
	[Comment("Foreign key reference to the parent TicketProjectTicketCategory that this sub-category belongs to"), Required]
	public int TicketProjectTicketCategoryId { get; set; }

	#endregion

	#region Relationships

	public virtual TicketProjectTicketCategory? TicketProjectTicketCategory { get; set; }

	#endregion
}
