/*
 * Converts a tenant's semicolon-separated settings into typed lists and a projects request.
 * AdditionalProjects becomes trimmed, sorted names. TogglClientIds becomes distinct, sorted longs,
 * and entries that do not parse are logged and skipped. GetTenantProjectsGetRequest combines both
 * lists with the customer code, while ValidateTogglClientIds checks the same ID text and returns
 * an error message instead.
 */
using DrameVo.Data.Models;
using Microsoft.Extensions.Logging;

namespace DrameVo.Data.Extensions;

public static class TenantExtensions
{
    public static TenantProjectsGetRequest? GetTenantProjectsGetRequest(this Tenant tenant, ILogger? logger = null)
    {
        var request = new TenantProjectsGetRequest
        {
            AdditionalProjectNames = tenant.GetAdditionalProjectNames(logger),
            TenantCustomerCode = tenant.CustomerCode,
            TogglClientIds = tenant.GetTogglClientIds(logger)
        };

        // Validity is decided by the request's own IsValid, so callers must handle a null result.
        if (!request.IsValid)
        {
            return null;
        }

        return request;
    }

    public static List<string> GetAdditionalProjectNames(this Tenant tenant, ILogger? logger = null)
    {
        try
        {
            // Entries are trimmed, blanks dropped and duplicates kept, so " b;a; ;a" becomes ["a",
            // "a", "b"].
            return tenant.AdditionalProjects
                .Split([';'], StringSplitOptions.RemoveEmptyEntries)
                .Select(pn => pn.Trim())
                .Where(pn => !string.IsNullOrWhiteSpace(pn))
                .OrderBy(pn => pn)
                .ToList();
        }
        catch (Exception e)
        {
            // Any failure, such as Split on a null AdditionalProjects, is logged with the raw text
            // and tenant ID, and an empty list is returned.
            logger?.LogError(
                e, 
                "Failed to parse project names from string: {ProjectNameStrings}. Tenant ID: {TenantId}", 
                tenant.AdditionalProjects, 
                tenant.Id);

            return [];
        }
    }

    public static List<long> GetTogglClientIds(this Tenant tenant, ILogger? logger = null)
    {
        // A missing or blank setting means no client IDs and nothing is logged.
        if (string.IsNullOrWhiteSpace(tenant.TogglClientIds))
        {
            return [];
        }

        var validIds = new List<long>();
        var clientIdStrings = tenant.TogglClientIds
            .Split([';'], StringSplitOptions.RemoveEmptyEntries)
            .Select(id => id.Trim())
            .Where(id => !string.IsNullOrWhiteSpace(id));

        foreach (var clientIdString in clientIdStrings)
        {
            if (long.TryParse(clientIdString, out long clientId))
            {
                validIds.Add(clientId);
            }
            else
            {
                logger?.LogWarning(
                    "Invalid Toggl Client ID '{ClientIdString}' in GetTogglClientIds for Tenant ID: {TenantId}. Skipping.",
                    clientIdString,
                    tenant.Id);
            }
        }

        // Duplicates are removed only after parsing, so "7; 3;x;7" gives [3, 7] and logs one
        // warning for "x".
        return validIds
            .Distinct()
            .Order()
            .ToList();
    }

    public static string? ValidateTogglClientIds(this Tenant tenant)
    {
        if (string.IsNullOrWhiteSpace(tenant.TogglClientIds))
        {
            return null;
        }

        var invalidIds = new List<string>();
        var clientIdStrings = tenant.TogglClientIds
            .Split([';'], StringSplitOptions.RemoveEmptyEntries)
            .Select(id => id.Trim())
            .Where(id => !string.IsNullOrWhiteSpace(id));

        foreach (var clientIdString in clientIdStrings)
        {
            // IDs are checked as int here, whereas GetTogglClientIds parses long, so a value that
            // only fits in a long is reported as invalid.
            if (!int.TryParse(clientIdString, out _))
            {
                invalidIds.Add(clientIdString);
            }
        }

        if (invalidIds.Count > 0)
        {
            // For "x;y" the message lists 'x', 'y', each quoted and separated by commas; a null
            // return means every entry passed.
            return $"Invalid Toggl Client ID(s): {string.Join(", ", invalidIds.Select(v => $"'{v}'"))}. Values must be integers separated by semicolons.";
        }

        return null;
    }
}
