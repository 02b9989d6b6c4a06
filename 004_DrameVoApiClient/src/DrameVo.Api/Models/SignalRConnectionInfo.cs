/*
 * Describes one live SignalR connection: who is connected, for which tenant, from where, through
 * which auth provider, when it was established and when its token expires. Duration is plain text
 * and defaults to empty.
 */
namespace DrameVo.Api.Models;

using DrameVo.Data;

public class SignalRConnectionInfo : IdentifiedItem
{
    public string ConnectionId { get; set; } = string.Empty;

    public string? UserName { get; set; }

    public string? UserEmail { get; set; }

    public int? TenantId { get; set; }

    public string? TenantName { get; set; }

    public string? IpAddress { get; set; }

    public string? AuthProvider { get; set; }

    public string Duration { get; set; } = string.Empty;

    public DateTimeOffset EstablishedAt { get; set; }

    public DateTimeOffset? TokenExpiresAt { get; set; }
}
