using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace DrameVo.Data;

/// <summary>
/// Represents a permission that can be granted to a role on a specific object or resource
/// </summary>
public class RolePermission : NamedItem
{
    /// <summary>
    /// Type of permission being granted (system, object, resource, etc.)
    /// </summary>
    [Comment("Type of permission being granted (system, object, resource, etc.)")]
    public RolePermissionType Type { get; set; }

    /// <summary>
    /// Reference to the object or resource this permission applies to
    /// </summary>
    [Comment("Reference to the object or resource this permission applies to")]
    public string ObjectReference { get; set; } = string.Empty;

    /// <summary>
    /// JSON configuration specifying additional permission parameters
    /// </summary>
    [Comment("JSON configuration specifying additional permission parameters")]
    public string ConfigurationJson { get; set; }

    /// <summary>
    /// Indicates whether read access is granted
    /// </summary>
    [Comment("Indicates whether read access is granted")]
    public bool ReadPermission { get; set; }

    /// <summary>
    /// Indicates whether write/modify access is granted
    /// </summary>
    [Comment("Indicates whether write/modify access is granted")]
    public bool WritePermission { get; set; }

    /// <summary>
    /// Indicates whether execute/run access is granted
    /// </summary>
    [Comment("Indicates whether execute/run access is granted")]
    public bool ExecutePermission { get; set; }

    /// <summary>
    /// Foreign key reference to the role that has this permission
    /// </summary>
    [Comment("Foreign key reference to the role that has this permission")]
    public int RoleId { get; set; }
    /// <summary>
    /// Navigation property to the role that has this permission
    /// </summary>
    public virtual Role Role { get; set; }
}
