using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Represents an AlertMagic instance/system to which metrics can be published and/or from which metrics can be queried
/// </summary>
public class EventManagerInstance : NamedItem
{
    /// <summary>
    /// Optional foreign key reference to the Tenant that owns this AlertMagic instance
    /// </summary>
    [Comment("Optional foreign key reference to the Tenant that owns this AlertMagic instance")]
    public int? TenantId { get; set; }
    
    /// <summary>
    /// Optional owning tenant; it is null whenever TenantId is null. SystemCredentialEncrypted
    /// below is expected to hold ciphertext, so it must be decrypted before use and encrypted
    /// before it is assigned.
    /// </summary>
    public virtual Tenant? Tenant { get; set; }

    /// <summary>
    /// The base URL of this AlertMagic instance/installation
    /// </summary>
    [Comment("The base URL of this AlertMagic instance/installation")]
    public string BaseUrl { get; set; } = string.Empty;
    
    /// <summary>
    /// The username used to authenticate to this AlertMagic instance
    /// </summary>
    [Comment("The username used to authenticate to this AlertMagic instance")]
    public string SystemUsername { get; set; } = string.Empty;
    
    /// <summary>
    /// The encrypted credential used to authenticate to this AlertMagic instance
    /// </summary>
    [Comment("The encrypted credential used to authenticate to this AlertMagic instance")]
    public string SystemCredentialEncrypted { get; set; } = string.Empty;
}
