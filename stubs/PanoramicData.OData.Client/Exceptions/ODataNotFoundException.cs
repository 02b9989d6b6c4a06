// Stand-in replacement for the maker's PanoramicData.OData.Client package (not served),
// written from the calls in 004_DrameVoApiClient: thrown when the requested resource does not exist (HTTP 404).
namespace PanoramicData.OData.Client.Exceptions;

public class ODataNotFoundException : ODataClientException
{
    public ODataNotFoundException(string message, string? responseBody = null, string? requestUrl = null)
        : base(message, 404, responseBody, requestUrl)
    {
    }
}
