// Stand-in replacement for the maker's PanoramicData.OData.Client package (not served),
// written from the calls in 004_DrameVoApiClient: an OData request that failed, with the reply's status and body.
using System.Net;

namespace PanoramicData.OData.Client.Exceptions;

public class ODataClientException : Exception
{
    public ODataClientException(string message, int? statusCode = null, string? responseBody = null, string? requestUrl = null, Exception? innerException = null)
        : base(message, innerException)
    {
        StatusCode = statusCode;
        ResponseBody = responseBody;
        RequestUrl = requestUrl;
    }

    /// <summary>The HTTP status code of the reply, or null when no reply came.</summary>
    public int? StatusCode { get; }

    /// <summary>The body of the reply, as text.</summary>
    public string? ResponseBody { get; }

    /// <summary>The URL that was requested.</summary>
    public string? RequestUrl { get; }

    /// <summary>
    /// Makes the exception that matches a failed reply's status: 404, 401 and 403 get their own kinds.
    /// The message is the reply's reason phrase.
    /// </summary>
    internal static ODataClientException FromResponse(HttpStatusCode statusCode, string? reasonPhrase, string? responseBody, string requestUrl)
    {
        var message = string.IsNullOrWhiteSpace(reasonPhrase) ? statusCode.ToString() : reasonPhrase;
        return statusCode switch
        {
            HttpStatusCode.NotFound => new ODataNotFoundException(message, responseBody, requestUrl),
            HttpStatusCode.Unauthorized => new ODataUnauthorizedException(message, responseBody, requestUrl),
            HttpStatusCode.Forbidden => new ODataForbiddenException(message, responseBody, requestUrl),
            _ => new ODataClientException(message, (int)statusCode, responseBody, requestUrl)
        };
    }
}
