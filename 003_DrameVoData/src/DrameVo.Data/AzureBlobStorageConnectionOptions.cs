/*
 * Holds the settings for an Azure Blob Storage container. IsAzureAdAuthInvalid is true when
 * TenantId is set but StorageAccountName is missing.
 */
using DrameVo.Data.Attributes;

namespace DrameVo.Data;

public class AzureBlobStorageConnectionOptions
{
    public string? ContainerName { get; set; }

    public string? TenantId { get; set; }

    public string? StorageAccountName { get; set; }

    public string? PathPrefix { get; set; }

    [ExcludeFromConnectionValidation]
    public bool IsAzureAdAuthInvalid => !string.IsNullOrEmpty(TenantId) && string.IsNullOrEmpty(StorageAccountName);
}
