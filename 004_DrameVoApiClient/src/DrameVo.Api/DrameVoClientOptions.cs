using DrameVo.Api.Shared;

namespace DrameVo.Api;

/// <summary>
/// Allows setting options for <see cref="DrameVoClient"/>
/// </summary>
public class DrameVoClientOptions
{
    /// <summary>
    /// Base URL for the HTTP API of the DrameVo system.
    /// This should include the scheme and server in addition to the path.
    /// The path should end with /api/.
    /// </summary>
    public string? Url { get; set; }
       
    /// <summary>
    /// The name of an Api Token to execute all requests with
    /// You still need to specify a username and password for this to work.
    /// </summary>
    public string? ApiTokenName { get; set; }

    /// <summary>
    /// The value of an Api Token to execute all requests with
    /// You still need to specify a username and password for this to work.
    /// </summary>
    public string? ApiTokenKey { get; set; }

    /// <summary>
    /// Which authentication mechanism the client uses; left unset, it is Jwt.
    /// </summary>
    public AuthMechanism AuthMechanism { get; set; } = AuthMechanism.Jwt;

    /// <summary>
    /// Email or username to connect.
    /// </summary>
    public string? Username { get; set; }

    /// <summary>
    /// Password to connect.
    /// </summary>
    public string? Password { get; set; }
    
    /// <summary>
    /// The Base64 encoded JWT access token to use for authentication.
    /// </summary>
    public string? AccessToken { get; set; }

    /// <summary>
    /// The number of times to retry on error.
    /// </summary>
    public int RetryCount { get; set; } = 5;

    /// <summary>
    /// The number of ms to wait between retries.
    /// </summary>
    public TimeSpan RetryDelayMs { get; set; } = TimeSpan.FromMilliseconds(2000);

    /// <summary>
    /// Dictionary containing custom headers to be used in http requests
    /// </summary>
    public Dictionary<string, string>? CustomHeaders { get; set; }
}
