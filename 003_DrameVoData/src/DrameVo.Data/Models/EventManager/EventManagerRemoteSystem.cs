using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Abstract base class for external remote systems that EventManager can interact 
/// with (e.g. Incident Management Systems and Alert Management Systems). 
/// Used as a TPH (Table Per Hierarchy) base within a single table.
/// </summary>
public abstract class EventManagerRemoteSystem : NamedItem
{
    /// <summary>
    /// Foreign key to the Tenant that owns this remote system configuration
    /// </summary>
    [Comment("Foreign key to the Tenant that owns this remote system configuration")]
    public int TenantId { get; set; }
    
    /// <summary>
    /// Optional foreign key to the Connection used to communicate with this remote system
    /// </summary>
    [Comment("Optional foreign key to the Connection used to communicate with this remote system")]
    public int? ConnectionId { get; set; }
    
    /// <summary>
    /// The Connection used to communicate with this remote system
    /// </summary>
    public Connection Connection { get; set; }
}
