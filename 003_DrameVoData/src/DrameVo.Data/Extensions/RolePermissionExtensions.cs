/*
 * Decides, for each role permission type, whether a permission is valid and which of the Rflag,
 * Wflag and Xflag settings apply to it. Each method is a plain switch over the type, so a new type
 * must be added to every switch. Any type not listed falls to the discard arm and counts as
 * invalid, or as not using the flag.
 */
namespace DrameVo.Data.Extensions;

public static class RolePermissionExtensions
{
    public static bool IsValid(this RolePermission? rolePermission)
    {
        if (rolePermission == null)
        {
            return false;
        }

        // Null and Unknown are invalid. Only Folder inspects its reference, which must be
        // non-blank and start with '/', so ' /x' and 'x/' both fail.
        return rolePermission.Type switch
        {
            RolePermissionType.Unknown => false,
            RolePermissionType.Area => true,
            RolePermissionType.Folder => !string.IsNullOrWhiteSpace(rolePermission.ObjectReference) &&
                                         rolePermission.ObjectReference.StartsWith('/'),
            RolePermissionType.ReportSchedule => true,
            RolePermissionType.Connection => true,
            _ => false
        };
    }

    public static bool UsesRflag(this RolePermissionType rolePermissionType)
    {
        return rolePermissionType switch
        {
            RolePermissionType.Folder => true,
            RolePermissionType.ReportSchedule => true,
            RolePermissionType.Connection => true,
            _ => false
        };
    }

    public static bool UsesWflag(this RolePermissionType rolePermissionType)
    {
        return rolePermissionType switch
        {
            RolePermissionType.Folder => true,
            RolePermissionType.Connection => true,
            _ => false
        };
    }

    public static bool UsesXflag(this RolePermissionType rolePermissionType)
    {
        return rolePermissionType switch
        {
            RolePermissionType.Area => true,
            RolePermissionType.Folder => true,
            RolePermissionType.Connection => true,
            _ => false
        };
    }
}
