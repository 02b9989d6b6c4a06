/*
 * Carries the HTTP details of a failed web call, namely status code, response body and request
 * URL, taken from an OData client exception, an HttpRequestException or explicit values.
 * GetErrorMessage reads Response and HttpStatusCode from it to build a readable message. Which
 * properties are filled depends on the constructor used; any of them may be null.
 */
using System.Net;
using System.Net.Http;
using PanoramicData.OData.Client.Exceptions;

namespace DrameVo.Api.Exceptions;

public class DrameVoClientWebRequestException : DrameVoClientException
{
    public HttpStatusCode? HttpStatusCode { get; private set; }

    public string? Response { get; private set; } = null;

    public string? RequestUrl { get; private set; } = null;

    internal DrameVoClientWebRequestException(ODataClientException odataException)
        : base(odataException.Message, odataException)
    {
        // The library reports the status as an int, which is cast to the enum, so 404 becomes
        // HttpStatusCode.NotFound; when no status was recorded the property stays null.
        HttpStatusCode = !odataException.StatusCode.HasValue
                            ? null
                            : (HttpStatusCode)odataException.StatusCode.Value;
        Response = odataException.ResponseBody;
        RequestUrl = odataException.RequestUrl;
    }

    internal DrameVoClientWebRequestException(string message, HttpRequestException httpRequestException)
        : base(message, httpRequestException)
    {
        // HttpRequestException.StatusCode is null when no response arrived, for example on a
        // connection failure; Response and RequestUrl are never set on this path.
        HttpStatusCode = httpRequestException.StatusCode;
    }

    public DrameVoClientWebRequestException(string message, ODataClientException odataException)
        : base(message, odataException)
    {
        HttpStatusCode = !odataException.StatusCode.HasValue
                            ? null
                            : (HttpStatusCode)odataException.StatusCode.Value;
        Response = odataException.ResponseBody;
        RequestUrl = odataException.RequestUrl;
    }

    /// <summary>
    /// For callers that already hold the body and status; RequestUrl stays null.
    /// </summary>
    public DrameVoClientWebRequestException(string message, string? response, HttpStatusCode? httpStatusCode) : base(message)
    {
        Response = response;
        HttpStatusCode = httpStatusCode;
    }

    public DrameVoClientWebRequestException() { }
    public DrameVoClientWebRequestException(string message) : base(message) { }
    public DrameVoClientWebRequestException(string message, Exception innerException) : base(message, innerException) { }
}
