/*
 * Entity recording how far one external attachment has been copied into a ticket file. It holds
 * the source connection, the external id and ticket key, the file name and size, the bytes moved
 * so far, a completion flag and the last activity time. It inherits Id and audit timestamps from
 * IdentifiedItem and links to Connection through ConnectionId.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Tracks the sync state of a Jira ticket attachment as it transfers to CaseMagic,
/// so the transfer can resume safely if the engine is interrupted mid-way.
/// </summary>
public class JiraAttachmentSyncState : IdentifiedItem
{
    [Comment("FK to the Connection that is the sync source for this attachment")]
    public int ConnectionId { get; set; }

    /// <summary>
    /// The id is capped at 255 characters. It defaults to empty, which Required rejects.
    /// </summary>
    [Comment("Identifier of the attachment in the external system, e.g. Jira attachment id")]
    [Required]
    [StringLength(255)]
    public string ExternalAttachmentId { get; set; } = string.Empty;

    [Comment("External key of the owning ticket, e.g. Jira issue key BC-123")]
    [StringLength(255)]
    public string? TicketExternalKey { get; set; }

    [Comment("Id of the corresponding CaseMagic TicketFile; null until transfer completes")]
    public int? CaseMagicTicketFileId { get; set; }

    [Comment("Attachment file name")]
    [StringLength(500)]
    public string? FileName { get; set; }

    [Comment("Total size of the attachment in bytes")]
    public long? SizeBytes { get; set; }

    /// <summary>
    /// BytesTransferred against SizeBytes gives progress; 512 of 2048 is 25 percent. No percentage
    /// can be computed while SizeBytes is null.
    /// </summary>
    [Comment("Bytes transferred so far, for progress reporting and resumption")]
    public long BytesTransferred { get; set; }

    [Comment("Whether the attachment transfer has completed successfully")]
    public bool IsComplete { get; set; }

    [Comment("UTC timestamp of the last transfer activity")]
    public DateTime? LastSyncedAtUtc { get; set; }

    public virtual Connection? Connection { get; set; }
}
