using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// A reusable, tenant-scoped C#-script container. The script body lives in
/// SyncScriptVersions; <see cref="CurrentVersionId"/> points at the current one.
/// </summary>
public class SyncScript : NamedItem
{
    /// <summary>Foreign key reference to the Tenant that owns this reusable SyncScript.</summary>
    [Comment("Foreign key reference to the Tenant that owns this reusable SyncScript")]
    public int TenantId { get; set; }
    public virtual Tenant? Tenant { get; set; }

    /// <summary>Foreign key to the current (latest) SyncScriptVersion; null before the first version is created.</summary>
    [Comment("Foreign key to the current (latest) SyncScriptVersion; null before the first version is created")]
    public int? CurrentVersionId { get; set; }
    /// <summary>
    /// Navigation for CurrentVersionId; stays null until a first version exists, so callers must
    /// handle a script with no body to run. With MaxRetries 3 and a global maximum of 5, the
    /// effective cap is 3.
    /// </summary>
    public virtual SyncScriptVersion? CurrentVersion { get; set; }

    /// <summary>Per-script maximum processing attempts for a matched event; the effective cap is min(this, the global maximum).</summary>
    [Comment("Per-script maximum processing attempts for a matched event; the effective cap is min(this, the global maximum)")]
    public int MaxRetries { get; set; } = 3;

    /// <summary>
    /// All versions of this script, linked back through SyncScriptVersion.SyncScriptId.
    /// </summary>
    public virtual IEnumerable<SyncScriptVersion>? Versions { get; set; }
}
