/*
 * Data contract for one file-system entry, either a file or a directory, keyed by its relative
 * Path. It carries the entry's name, size, type and timestamps, plus flags for what the requesting
 * user may do with it. Every stored property has DataMember, so all of them serialize under
 * DataContract. ModifiedDateTimeUtc is a nullable view over LastWriteTimeUtc and has no storage of
 * its own. ToString and DebuggerDisplay both show the Path.
 */
using System.Diagnostics;
using Microsoft.EntityFrameworkCore;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace DrameVo.Data;

/// <summary>
/// Represents a file or directory within the CaseMagic file system with metadata and permissions.
/// </summary>
[DataContract]
[DebuggerDisplay("{Path}")]
public class FileModel
{
    /// <summary>
    /// Path is the key, so two entries with the same relative path count as the same entity.
    /// </summary>
    [Comment("Relative path from tenant root folder to this file or directory")]
    [Key]
    [DataMember]
    public string Path { get; set; } = string.Empty;

    [Comment("Display name of the file or directory")]
    [DataMember]
    public string Name { get; set; } = string.Empty;

    [Comment("Indicates whether this file should be forcibly excluded from list operations")]
    [DataMember]
    public bool ForceExclude { get; set; }

    [Comment("File size in bytes, zero for directories")]
    [DataMember]
    public long SizeBytes { get; set; }

    [Comment("Type classification of the file system entry")]
    [DataMember]
    public FileModelType Type { get; set; }

    [Comment("UTC timestamp when the file was created")]
    [DataMember]
    public DateTime CreationTimeUtc { get; set; }

    [Comment("UTC timestamp when the file was last modified")]
    [DataMember]
    public DateTime LastWriteTimeUtc { get; set; }

    [Comment("Indicates whether this directory contains child folders")]
    [DataMember]
    public bool HasChildren { get; set; }

    [Comment("Indicates whether the requesting user can modify this file or folder")]
    [DataMember]
    public bool IsReadOnly { get; set; }

    [Comment("Indicates whether the requesting user can rename this file or folder")]
    [DataMember]
    public bool CanRename { get; set; }

    [Comment("Indicates whether the requesting user can delete this file or folder")]
    [DataMember]
    public bool CanDelete { get; set; }

    /// <summary>
    /// Of the permission flags, only CanCreateFiles defaults to true; a new instance allows file
    /// creation but not rename or delete until those flags are set.
    /// </summary>
    [Comment("Indicates whether files can be created directly in this folder")]
    [DataMember]
    public bool CanCreateFiles { get; set; } = true;

    [Comment("Classification type for folder organization")]
    [DataMember]
    public FolderType? FolderType { get; set; }

    [Comment("Connection health status as last reported by the Scheduler")]
    [DataMember]
    public ConnectionStatus? ConnectionStatus { get; set; }

    [Comment("File extension for file type identification")]
    [DataMember]
    public string? Extension { get; set; }

    [Comment("Number of pages for paginated documents")]
    [DataMember]
    public int? PageCount { get; set; }

    /// <summary>
    /// DateTime.MinValue stands for "no time". The getter turns it into null, and setting null
    /// stores MinValue back. For example, setting null and then reading returns null, while
    /// LastWriteTimeUtc holds MinValue.
    /// </summary>
    [Comment("UTC timestamp when the file was last modified")]
    [DataMember]
    public DateTime? ModifiedDateTimeUtc
    {
        get => LastWriteTimeUtc == DateTime.MinValue ? null : LastWriteTimeUtc;
        set => LastWriteTimeUtc = value.HasValue ? value.Value : DateTime.MinValue;
    }

    public override string ToString()
    {
        return Path;
    }
}
