/*
 * Abstract root of this client's exception types, so callers can catch one base type; it adds only
 * constructors that pass through to Exception.
 */
namespace DrameVo.Api.Exceptions;

[Serializable]
public abstract class DrameVoClientException : Exception
{
    protected DrameVoClientException()
    {
    }

    protected DrameVoClientException(string message) : base(message)
    {
    }

    protected DrameVoClientException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
