using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// The data object that holds one-time keys that are use to grant one-time downloads of a single file
/// </summary>
public class FileDownloadKey : IdentifiedItem
{
    /// <summary>
    /// MaxLength caps the stored token at 64 characters, so longer tokens do not fit this column.
    /// </summary>
    [Comment("The one-time token presented in the download URL, matched against this record to authorize the download")]
    [MaxLength(64)]
    public string Value { get; set; } = string.Empty;

    [Comment("Optional foreign key to the Connection whose file system provider hosts the file; null if the file is on the local/default file system")]
    public int? ConnectionId { get; set; }

    [Comment("The full path of the file that this key grants a single time-limited download of")]
    public string FilePath { get; set; } = string.Empty; // Full path of the file to download

    /// <summary>
    /// Holds UTC. Compare it with DateTime.UtcNow, not local time, or keys expire early or late by
    /// the UTC offset.
    /// </summary>
    [Comment("UTC date and time after which this download key is no longer valid")]
    public DateTime ExpiresAtDateTimeUtc { get; set; } // Date and time the key expires
}
