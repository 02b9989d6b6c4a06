using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Represents the membership relationship between a person and a role
/// </summary>
public class RoleMembership : IdentifiedItem
{
    /// <summary>
    /// Foreign key reference to the role in this membership relationship
    /// </summary>
    [Comment("Foreign key reference to the role in this membership relationship")]
    public int RoleId { get; set; }

    /// <summary>
    /// Foreign key reference to the person in this membership relationship
    /// </summary>
    [Comment("Foreign key reference to the person in this membership relationship")]
    public int PersonId { get; set; }

    /// <summary>
    /// Navigation property to the Person entity in this membership relationship
    /// </summary>
    public Person Person { get; set; }

    /// <summary>
    /// Navigation property to the Role entity in this membership relationship
    /// </summary>
    public Role Role { get; set; }
}
