/*
 * Scopes of recipients: everyone, chosen tenants or specific users.
 */
namespace DrameVo.Api.Shared;

public enum RecipientScopeType
{
    All,
    Tenants,
    SpecificUsers
}
