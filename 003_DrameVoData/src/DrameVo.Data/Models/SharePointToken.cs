using System.Runtime.Serialization;

namespace DrameVo.Data;

/// <summary>
/// Represents an OAuth 2.0 access token for SharePoint API authentication
/// Contains token metadata including expiration times and access token
/// </summary>
[DataContract]
public class SharePointToken
{
    /// <summary>
    /// The OAuth access token value
    /// </summary>
    [DataMember(Name = "access_token")]
    public string AccessToken { get; set; } = string.Empty;

    /// <summary>
    /// Token type identifier (typically "Bearer")
    /// </summary>
    [DataMember(Name = "token_type")]
    public string TokenType { get; set; } = string.Empty;

    /// <summary>
    /// Number of seconds until the token expires
    /// </summary>
    [DataMember(Name = "expires_in")]
    public int ExpiresIn { get; set; }

    /// <summary>
    /// Number of seconds until the extended token expires (if different from expires_in)
    /// </summary>
    [DataMember(Name = "ext_expires_in")]
    public int ExtExpiresIn { get; set; }

    /// <summary>
    /// UTC timestamp when the token was created
    /// </summary>
    public DateTime? Created { get; set; }

    /// <summary>
    /// Indicates whether the token has expired based on its creation time and expires_in value
    /// </summary>
    public bool HasExpired
    {
        get
        {
            // Created must be UTC. The comparison ignores DateTimeKind, so a local time would
            // shift the expiry by the UTC offset. For example, Created 10:00:00 with ExpiresIn
            // 3600 expires only after 11:00:00.
            if (Created.HasValue)
                return Created.Value.AddSeconds(ExpiresIn) < DateTime.UtcNow;
            // A token with no creation time always counts as expired, which forces a new token.
            return true;
        }
    }
}
