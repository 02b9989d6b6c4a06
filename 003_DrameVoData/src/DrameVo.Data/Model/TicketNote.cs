/*
 * Stores one note on a ticket: author, text, note type and an internal-only flag.
 */
namespace DrameVo.Data;

public class TicketNote : IdentifiedItem {
	#region Constructors

	public TicketNote() { }

	#endregion

	#region Properties (db columns)

	[Comment("Foreign key reference to the Ticket that this note is attached to"), Required]
	public int TicketId { get; set; }

	[Comment("Foreign key reference to the Person who authored this note"), Required]
	public int AuthorId { get; set; }

	[Comment("Text content of the note or comment"), Required]
	public string Content { get; set; } = string.Empty;

	[Comment("Classification of the note (e.g. comment, work log, system-generated) determining how it is displayed"), Required]
	public TicketNoteType NoteType { get; set; } = TicketNoteType.Comment;

	[Comment("Indicates whether this note is restricted to internal staff and hidden from external users")]
	public bool IsInternal { get; set; } = false;

	#endregion

	#region Relationships

	public virtual Ticket? Ticket { get; set; }
	public virtual Person? Author { get; set; }

	#endregion
}
