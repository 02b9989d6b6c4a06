/*
 * Links one Git commit to a ticket, recording the hash, message, author, commit time and
 * repository URL. Every column is required and each text column has a length cap.
 */
namespace DrameVo.Data;

public class TicketGitCommit : IdentifiedItem {
	#region Constructors

	public TicketGitCommit() { }

	#endregion

	#region Properties (db columns)

	[Comment("Foreign key reference to the Ticket that this Git commit is linked to"), Required]
	public int TicketId { get; set; }

	[Comment("Git commit SHA hash uniquely identifying the linked commit"), StringLength(40), Required]
	public string CommitHash { get; set; } = string.Empty;

	[Comment("Commit message text recorded for the linked Git commit"), StringLength(2000), Required]
	public string CommitMessage { get; set; } = string.Empty;

	[Comment("Name and/or email of the author of the linked Git commit"), StringLength(200), Required]
	public string CommitAuthor { get; set; } = string.Empty;

	[Comment("Date and time the linked Git commit was made"), Required]
	public DateTimeOffset CommitTimestamp { get; set; }

	[Comment("URL of the Git repository containing the linked commit"), StringLength(500), Required]
	public string RepositoryUrl { get; set; } = string.Empty;

	#endregion

	#region Relationships

	public virtual Ticket? Ticket { get; set; }

	#endregion
}
