// Stand-in replacement for the maker's PanoramicData.OData.Client package (not served),
// written from the calls in 004_DrameVoApiClient: thrown when the request was not authenticated (HTTP 401).
namespace PanoramicData.OData.Client.Exceptions;

public class ODataUnauthorizedException : ODataClientException
{
    public ODataUnauthorizedException(string message, string? responseBody = null, string? requestUrl = null)
        : base(message, 401, responseBody, requestUrl)
    {
    }
}
