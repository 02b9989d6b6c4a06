namespace DrameVo.Api.Shared;

/// <summary>
/// SignalR calls these by method name on clients, so renaming one breaks existing handlers.
/// </summary>
public interface IDrameVoSignalRClient
{
    Task ReceiveNotificationAsync(SignalRNotification notification);

    /// <summary>
    /// Sent to every session of a user when their refresh token family has
    /// been revoked.
    /// </summary>
    /// <param name="reason">A short token identifying why the family was
    /// revoked.</param>
    Task SessionRevokedAsync(string reason);
}
