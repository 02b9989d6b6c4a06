using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace DrameVo.Data;

/// <summary>
/// Represents a role that can be assigned to users to grant permissions
/// </summary>
public class Role : NamedItem
{
    /// <summary>
    /// Foreign key reference to the tenant that owns this role
    /// </summary>
    [Comment("Foreign key reference to the tenant that owns this role")]
    public int TenantId { get; set; }
    /// <summary>
    /// Navigation property to the tenant that owns this role
    /// </summary>
    public Tenant Tenant { get; set; }
    /// <summary>
    /// Collection of role memberships linking this role to persons
    /// </summary>
    [Comment("Collection of role memberships linking this role to persons")]
    public virtual ICollection<RoleMembership> RoleMemberships { get; set; }
    /// <summary>
    /// Collection of permissions granted to this role
    /// </summary>
    [Comment("Collection of permissions granted to this role")]
    public virtual ICollection<RolePermission> RolePermissions { get; set; }
    /// <summary>
    /// Indicates whether this role is automatically assigned to new users
    /// </summary>
    [Comment("Indicates whether this role is automatically assigned to new users")]
    public bool IsDefaultRole { get; set; }
    /// <summary>
    /// Creates a clone of this role with a new name including timestamp
    /// </summary>
    /// <returns>A new Role instance with the same properties but different name</returns>
    public Role Clone() => new Role
    {
        Description = Description,
        IsDefaultRole = IsDefaultRole,
        Name = $"{Name} - Clone ({DateTime.UtcNow:yyyy-MM-dd HH:mm:ss})",
        TenantId = TenantId
    };
}
