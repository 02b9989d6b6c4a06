/*
 * A catch-all client error; it adds no data and only forwards a message and an optional inner
 * exception to the shared base.
 */
namespace DrameVo.Api.Exceptions;

[Serializable]
public class DrameVoClientGeneralException : DrameVoClientException
{
    public DrameVoClientGeneralException()
    {
    }

    public DrameVoClientGeneralException(string message) : base(message)
    {
    }
    public DrameVoClientGeneralException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
