/*
 * IsValid accepts only a customer code of exactly three characters that is not all whitespace:
 * "ABC" passes, "AB" fails.
 */
namespace DrameVo.Data.Models;

public class TenantProjectsGetRequest
{
    public required string TenantCustomerCode { get; set; }

    public List<string> AdditionalProjectNames { get; set; } = [];

    public List<long> TogglClientIds { get; set; } = [];

    public bool IsValid =>
        !string.IsNullOrWhiteSpace(TenantCustomerCode) && TenantCustomerCode.Length == 3;

}
