/*
 * Signals a failed authentication, optionally holding the HTTP response so callers can inspect
 * status and headers; Response stays null unless a response-taking constructor is used.
 */
using System.Net.Http;

namespace DrameVo.Api.Exceptions;

[Serializable]
public class DrameVoClientUnauthorizedException : DrameVoClientException
{
    public HttpResponseMessage? Response { get; } = null;

    public DrameVoClientUnauthorizedException()
    {
    }

    public DrameVoClientUnauthorizedException(string message) : base(message)
    {
    }

    public DrameVoClientUnauthorizedException(HttpResponseMessage response)
    {
        Response = response;
    }

    /// <summary>
    /// The message is copied from the inner exception, so innerException must not be null.
    /// </summary>
    public DrameVoClientUnauthorizedException(HttpResponseMessage response, Exception innerException) : base(innerException.Message, innerException)
    {
        Response = response;
    }

    public DrameVoClientUnauthorizedException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
