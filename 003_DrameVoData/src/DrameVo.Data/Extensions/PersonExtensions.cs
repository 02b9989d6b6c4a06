/*
 * Derives a person's role checks from flags on Person and from their user name, and a null person
 * gives false throughout. Admin means tenant administrator, super admin or uber admin, and role
 * memberships are expected only for approved non-admins.
 */
using System;
using DrameVo.Data.Constants;

namespace DrameVo.Data.Extensions;

public static class PersonExtensions
{
    public static bool HasSuperAdminRights(this Person person)
    {
        return person?.IsSuperAdmin == true || person?.IsUberAdmin == true;
    }

    public static bool IsAnAdmin(this Person person)
    {
        return person?.IsTenantAdministrator == true || person?.IsSuperAdmin == true || person?.IsUberAdmin == true;
    }

    public static bool IsMisaTecPerson(this Person person)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(person?.UserName))
            {
                return false;
            }

            // The trimmed user name must contain exactly one '@', and the part after it must equal
            // EmailConstants.MisaTecDomain exactly, case included.
            var split = person.UserName.Trim().Split('@');

            if (split.Length != 2)
            {
                return false;
            }

            return split[1] == EmailConstants.MisaTecDomain;
        }
        catch
        {
            return false;
        }
    }
    
    public static bool IsMisaTecSystemsPerson(this Person person)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(person?.UserName))
            {
                return false;
            }

            // Unlike the domain check, this comparison ignores case and does not trim.
            return string.Equals(person.UserName, EmailConstants.MisaTecSystemsEmail, StringComparison.OrdinalIgnoreCase);
        }
        catch
        {
            return false;
        }
    }

    public static bool ShouldHaveRoleMemberships(this Person person)
    {
        return person?.IsApproved == true && !person.IsAnAdmin();
    }
}
