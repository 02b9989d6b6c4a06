/*
 * A named sync definition owned by a tenant. It keeps its versions as a collection and marks at
 * most one of them as active through a nullable foreign key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class Sync : NamedItem
{
    [Comment("Foreign key reference to the Tenant that owns this ConnectMagic Sync configuration")]
    public int TenantId { get; set; }
    public virtual Tenant? Tenant { get; set; }

    [Comment("Foreign key to the currently active SyncVersion. Null means sync is inactive.")]
    public int? ActiveSyncVersionId { get; set; }
    public virtual SyncVersion? ActiveSyncVersion { get; set; }
    public virtual IEnumerable<SyncVersion>? Versions { get; set; }
}
