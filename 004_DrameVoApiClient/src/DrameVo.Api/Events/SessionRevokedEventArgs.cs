/*
 * Event data for a revoked session: the given reason and the UTC time the args were created.
 */
namespace DrameVo.Api.Events;

public class SessionRevokedEventArgs : EventArgs
{
    public SessionRevokedEventArgs(string reason)
    {
        Reason = reason;
        RevokedAt = DateTimeOffset.UtcNow;
    }

    public string Reason { get; }
    public DateTimeOffset RevokedAt { get; }
}
