namespace DrameVo.Api;

/// <summary>
/// The DrameVo API's custom OData operations (bound actions and functions) that the client calls by name
/// </summary>
public interface ICustomOperations
{
    Task PopulateReportMagicSubscriptionUsageDataForMonth(int month, int year);

    Task CreateVersion(int syncScriptId, string csharpBody);

    Task AcceptTermsOfService(int tenantId);

    Task Search(string? mql);

    Task RegenerateSecret(int webHookId);

    Task GetWorkerCredentials(int tenantId, int workerId);
}
