/*
 * Filters recipients by user level: all users, regular users or tenant admins.
 */
namespace DrameVo.Api.Shared;

public enum UserLevelFilter
{
    All,
    RegularUsers,
    TenantAdmins
}
