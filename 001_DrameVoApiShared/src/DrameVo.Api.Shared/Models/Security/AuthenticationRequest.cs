namespace DrameVo.Api.Shared;

/// <summary>
/// Posted to /authenticate (username and password) and /authenticate/token (token name and key).
/// </summary>
public class AuthenticationRequest(string username, string password)
{
    /// <summary>
    /// Read-only, set once from the constructor. For /authenticate/token it carries the token name.
    /// </summary>
    public string Username { get; } = username;

    /// <summary>
    /// For /authenticate/token it carries the token key.
    /// </summary>
    public string Password { get; } = password;
}
