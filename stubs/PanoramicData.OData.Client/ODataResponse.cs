// Stand-in replacement for the maker's PanoramicData.OData.Client package (not served),
// written from the calls in 004_DrameVoApiClient: the entities of a collection reply and its @odata.count.
namespace PanoramicData.OData.Client;

public class ODataResponse<T>
{
    public List<T> Value { get; set; } = [];

    /// <summary>The server's @odata.count, when the query asked for it.</summary>
    public long? Count { get; set; }
}
