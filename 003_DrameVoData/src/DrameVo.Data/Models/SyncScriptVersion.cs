using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// An immutable version of a <see cref="SyncScript"/>'s C#-script body.
/// </summary>
public class SyncScriptVersion : IdentifiedItem
{
    /// <summary>Foreign key reference to the parent SyncScript.</summary>
    [Comment("Foreign key reference to the parent SyncScript")]
    public int SyncScriptId { get; set; }
    /// <summary>
    /// Navigation for SyncScriptId. Nothing in this class enforces a unique VersionNumber per
    /// script or stops CSharpBody being changed; both rules rely on the code that creates versions.
    /// </summary>
    public virtual SyncScript? SyncScript { get; set; }

    /// <summary>Monotonic version number within the parent SyncScript, starting at 1.</summary>
    [Comment("Monotonic version number within the parent SyncScript, starting at 1")]
    public int VersionNumber { get; set; }

    /// <summary>The C# script body executed for a matched event; immutable once created.</summary>
    [Comment("The C# script body executed for a matched event; immutable once created")]
    public string CSharpBody { get; set; } = string.Empty;
}
