// Stand-in replacement for the maker's PanoramicData.OData.Client package (not served),
// written from the calls in 004_DrameVoApiClient: thrown when the request was authenticated but not allowed (HTTP 403).
namespace PanoramicData.OData.Client.Exceptions;

public class ODataForbiddenException : ODataClientException
{
    public ODataForbiddenException(string message, string? responseBody = null, string? requestUrl = null)
        : base(message, 403, responseBody, requestUrl)
    {
    }
}
