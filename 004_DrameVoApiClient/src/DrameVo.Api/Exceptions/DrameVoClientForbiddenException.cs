/*
 * Signals a forbidden operation; its three constructors only forward a message and an optional
 * inner exception to the shared client base.
 */
namespace DrameVo.Api.Exceptions;

[Serializable]
public class DrameVoClientForbiddenException : DrameVoClientException
{
    public DrameVoClientForbiddenException()
    {
    }

    public DrameVoClientForbiddenException(string message) : base(message)
    {
    }
    public DrameVoClientForbiddenException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
