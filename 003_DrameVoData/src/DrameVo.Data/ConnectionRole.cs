namespace DrameVo.Data;

/// <summary>
/// A Connection and Role
/// </summary>
public class ConnectionRole : NamedItem
{
	/// <summary>
	/// Foreign key reference to the connection in this role relationship
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the connection in this role relationship")]
	public int? ConnectionId { get; set; }

	/// <summary>
	/// Navigation for ConnectionId. Both are nullable, so a role link can exist without a
	/// Connection.
	/// </summary>
	public virtual Connection? Connection { get; set; }

	/// <summary>
	/// Foreign key reference to the role in this relationship
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the role in this relationship")]
	public int? RoleId { get; set; }

	/// <summary>
	/// Navigation for RoleId, which is also nullable.
	/// </summary>
	public virtual Role? Role { get; set; }

	/// <summary>
	/// Foreign key reference to the tenant that owns this relationship
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the tenant that owns this relationship")]
	public int? TenantId { get; set; }

	/// <summary>
	/// Navigation for the nullable TenantId.
	/// </summary>
	public virtual Tenant? Tenant { get; set; }
}
