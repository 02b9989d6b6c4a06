namespace DrameVo.Api.Models;

/// <summary>
/// Specifies the behavior for Super Admin users when querying tenant-scoped data.
/// </summary>
public enum SuperAdminBehaviour
{
    /// <summary>
    /// Super Admins are treated as regular users in the selected tenant.
    /// Only data for the currently selected tenant is returned.
    /// </summary>
    RestrictToCurrentTenant,

    /// <summary>
    /// Super Admins see data from all accessible tenants.
    /// Regular users still see only data for the selected tenant.
    /// </summary>
    IncludeAllTenants
}
