/*
 * Holds an access token and its type, which defaults to "bearer".
 */
namespace DrameVo.Api.Shared;

public class AuthenticationResponse(string accessToken, string tokenType = "bearer")
{
    public string AccessToken { get; } = accessToken;

    public string TokenType { get; } = tokenType;
}
