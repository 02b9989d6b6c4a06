/*
 * Signals an operation the client refuses; it adds no data and only forwards a message and an
 * optional inner exception to the shared base.
 */
namespace DrameVo.Api.Exceptions;

[Serializable]
public class DrameVoClientInvalidOperationException : DrameVoClientException
{
    public DrameVoClientInvalidOperationException()
    {
    }

    public DrameVoClientInvalidOperationException(string message) : base(message)
    {
    }
    public DrameVoClientInvalidOperationException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
