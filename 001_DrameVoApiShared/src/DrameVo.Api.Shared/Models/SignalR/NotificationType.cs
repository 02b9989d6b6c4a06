namespace DrameVo.Api.Shared;

public enum NotificationType
{
    /// <summary>
    /// Zero and the default. Members are implicitly numbered, so inserting one renumbers every
    /// member after it.
    /// </summary>
    Unknown,
    Create,
    Update,
    Delete,
    Broadcast,
    All,

    /// <summary>
    /// Per-user revocation signal. Sent when that user's refresh token
    /// family has been revoked.
    /// </summary>
    SessionRevoked,

    /// <summary>
    /// An agent has answered an agent request.
    /// </summary>
    AgentResponse
}
