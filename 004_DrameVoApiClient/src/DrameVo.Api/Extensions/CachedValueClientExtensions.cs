using DrameVo.Api.Shared;
using DrameVo.Data;
using DrameVo.Data.Extensions;

namespace DrameVo.Api.Extensions;

/// <summary>
/// Extension methods for resolving cached values through a <see cref="DrameVoClient"/>.
/// </summary>
public static class CachedValueClientExtensions
{
    /// <summary>
    /// Looks up a cached value by tenant and key: a single job-scoped entry written by the same
    /// report job wins; otherwise a single matching entry for the tenant is returned.
    /// </summary>
    /// <returns>The resolved row, or <see langword="null"/> when nothing is cached or accessible.</returns>
    public static async Task<CachedValue?> TryGetAccessibleCachedValueAsync(this DrameVoClient drameVoClient, string key,
        int tenantId, int reportScheduleId,
        CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(drameVoClient);

        // Job-scoped entries, written by the same report job, take precedence over a report job's
        // access to the tenant-shared cached item.
        QueryResults<CachedValue> jobScopedEntries = await drameVoClient
            .GetAllAsync<CachedValue>(
                cv => cv.TenantId == tenantId && cv.Name == key && cv.ExpiryDateTimeUtc > DateTime.UtcNow &&
                      cv.ReportScheduleId == reportScheduleId, cancellationToken)
            .ConfigureAwait(false);

        // Two or more job-scoped matches count as no match and fall through. The tenant query
        // below also holds those rows, so it then finds at least two and the result is null.
        if (jobScopedEntries.Count == 1)
        {
            return jobScopedEntries.Single();
        }

        // Otherwise fall back to the entries under the key for the tenant.
        QueryResults<CachedValue> tenantEntries = await drameVoClient
            .GetAllAsync<CachedValue>(
                cv => cv.TenantId == tenantId && cv.Name == key && cv.ExpiryDateTimeUtc > DateTime.UtcNow,
                cancellationToken)
            .ConfigureAwait(false);

        // This query does not filter on reportScheduleId, so one live entry written under another
        // schedule is returned. Zero entries give null, and so do two or more, for example two
        // schedules writing the same key.
        return tenantEntries.Count == 1 ? tenantEntries.Single() : null;
    }

    /// <summary>
    /// Batch version of <see cref="TryGetAccessibleCachedValueAsync"/>: resolves the accessible cached
    /// value for each key (in one OData request, rather than one request per key) keyed by name;
    /// keys with nothing cached or accessible are omitted from the result.
    /// </summary>
    public static async Task<IReadOnlyDictionary<string, CachedValue>> GetAccessibleCachedValuesAsync(
        this DrameVoClient drameVoClient, IReadOnlyCollection<string> keys,
        int tenantId, int reportScheduleId,
        CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(drameVoClient);
        ArgumentNullException.ThrowIfNull(keys);

        // Ordinal comparison keeps keys that differ only in case apart, and duplicates are sent
        // once in the Contains filter.
        List<string> distinctKeys = keys.Distinct(StringComparer.Ordinal).ToList();
        var accessible = new Dictionary<string, CachedValue>(StringComparer.Ordinal);

        // An empty key set makes no request and returns the empty dictionary.
        if (distinctKeys.Count == 0)
        {
            return accessible;
        }

        // One request for every accessible row under any of the keys, visibility resolved per key in
        // memory.
        QueryResults<CachedValue> rows = await drameVoClient
            .GetAllAsync<CachedValue>(
                cv => cv.TenantId == tenantId && distinctKeys.Contains(cv.Name) && cv.ExpiryDateTimeUtc > DateTime.UtcNow,
                cancellationToken)
            .ConfigureAwait(false);

        // Grouping uses the same ordinal comparer as the result dictionary, so each key maps to
        // one group.
        foreach (IGrouping<string, CachedValue> group in rows.GroupBy(cv => cv.Name, StringComparer.Ordinal))
        {
            // A null winner leaves the key out of the result.
            CachedValue? winner = group.ResolveAccessible(reportScheduleId);
            if (winner is not null)
            {
                accessible[group.Key] = winner;
            }
        }

        return accessible;
    }
}
