using DrameVo.Data.Attributes;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Attachment row. DataLength is kept alongside Data so size can be read without loading the bytes.
/// </summary>
public class NotificationAttachment : IdentifiedItem
{
    /// <summary>
    ///     The file name of the attachment, including its extension
    /// </summary>
    [Comment("The file name of the attachment, including its extension")]
    public string? Name { get; set; }

    /// <summary>
    /// Always assign through Data, not this field, so DataLength stays in step.
    /// </summary>
    private byte[]? _Data;

    /// <summary>
    ///     If not null, the Data
    /// </summary>
    [DisableAuditing]
    public byte[]? Data
    {
        get => _Data;
        set
        {
            // Assigning null is ignored: the earlier bytes and DataLength are kept. Data can
            // therefore not be cleared through this setter.
            if (value is null)
            {
                return;
            }

            _Data = value;
            // Records the byte count at assignment; for example, a 2048-byte array gives 2048.
            DataLength = value.Length;
        }
    }

    /// <summary>
    ///     The attachment data size in bytes, cached so the Notifications table UI can show file size without loading the
    ///     attachment data
    /// </summary>
    [Comment(
        "The attachment data size in bytes, cached so the Notifications table UI can show file size without loading the attachment data"
    )]
    public int? DataLength { get; set; }

    /// <summary>
    ///     Whether to send this attachment as a compressed .zip file
    /// </summary>
    [Comment("Whether to send this attachment as a compressed .zip file")]
    public bool SendAsZipFile { get; set; }

    /// <summary>
    ///     Foreign key reference to the parent Notification this attachment belongs to
    /// </summary>
    [Comment("Foreign key reference to the parent Notification this attachment belongs to")]
    public int NotificationId { get; set; }

    /// <summary>
    ///     Navigational link to the parent Notification this attachment belongs to
    /// </summary>
    public virtual Notification Notification { get; set; }
}
