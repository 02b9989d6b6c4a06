/*
 * Wraps failures from the OData client library in this client's exception hierarchy, with
 * message-only and message-plus-inner forms as well.
 */
using PanoramicData.OData.Client.Exceptions;

namespace DrameVo.Api.Exceptions;

[Serializable]
public class DrameVoClientODataException : DrameVoClientException
{
    public DrameVoClientODataException()
    {
    }
    /// <summary>
    /// Reuses the library exception's message and keeps that exception as the inner one, so its
    /// details stay reachable.
    /// </summary>
    public DrameVoClientODataException(ODataClientException ex) : base(ex.Message, ex)
    {
    }

    public DrameVoClientODataException(string message) : base(message)
    {
    }
    public DrameVoClientODataException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
