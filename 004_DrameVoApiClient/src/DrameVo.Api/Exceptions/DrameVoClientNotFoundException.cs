/*
 * Signals that a requested item was not found; it adds no data and forwards a message and an
 * optional inner exception to the shared base.
 */
namespace DrameVo.Api.Exceptions;

[Serializable]
public class DrameVoClientNotFoundException : DrameVoClientException
{
    public DrameVoClientNotFoundException()
    {
    }

    public DrameVoClientNotFoundException(string message) : base(message)
    {
    }
    public DrameVoClientNotFoundException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
