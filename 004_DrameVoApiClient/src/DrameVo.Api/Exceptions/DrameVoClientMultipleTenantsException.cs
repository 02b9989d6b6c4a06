/*
 * Signals that more than one tenant was found where one was needed, optionally carrying the HTTP
 * response that showed it. Only the constructor taking a response sets Response; the others leave
 * it unset.
 */
using System.Net.Http;

namespace DrameVo.Api.Exceptions;

[Serializable]
public class DrameVoClientMultipleTenantsException : DrameVoClientException
{
    public HttpResponseMessage Response { get; }

    public DrameVoClientMultipleTenantsException()
    {
    }
        
    public DrameVoClientMultipleTenantsException(string message) : base(message)
    {
    }

    public DrameVoClientMultipleTenantsException(HttpResponseMessage response)
    {
        Response = response;
    }

    public DrameVoClientMultipleTenantsException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
