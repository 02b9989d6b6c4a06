/*
 * Stores a file attached to a ticket, with the raw bytes kept in the database row, plus MIME type,
 * optional extension, byte size and the uploading Person.
 */
namespace DrameVo.Data;

public class TicketFile : NamedItem {
	#region Properties (db columns)

	[Comment("Foreign key reference to the Ticket that this file is attached to"), Required]
	public int TicketId { get; set; }

	[Comment("Binary content of the uploaded file, stored directly in the database"), Required]
	public byte[] FileContent { get; set; } = Array.Empty<byte>();

	[Comment("MIME type of the uploaded file (e.g. 'application/pdf')"), StringLength(100), Required]
	public string MimeType { get; set; } = string.Empty;

	[Comment("File extension of the uploaded file, with or without a leading dot"), StringLength(20)]
	public string? FileExtension { get; set; }

	[Comment("Size of the uploaded file in bytes")]
	public long FileSizeBytes { get; set; }

	[Comment("Foreign key reference to the Person who uploaded this file"), Required]
	public int UploadedById { get; set; }

	#endregion

	#region Relationships

	public virtual Ticket? Ticket { get; set; }
	public virtual Person? UploadedBy { get; set; }

	#endregion
}
