/*
 * Stores an anti-forgery token value for one tenant, with TenantId as the foreign key behind the
 * Tenant navigation property.
 */
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;
public class AntiForgeryToken : IdentifiedItem
{
    [Comment("Foreign key reference to the Tenant this anti-forgery token was issued for")]
    public int TenantId { get; set; }

    [Comment("The anti-forgery (CSRF protection) token value")]
    public string Token { get; set; } = default!;

    public virtual Tenant Tenant { get; set; } = default!;
}
