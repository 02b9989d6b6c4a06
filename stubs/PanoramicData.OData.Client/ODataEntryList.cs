// Stand-in replacement for the maker's PanoramicData.OData.Client package (not served),
// written from the calls in 004_DrameVoApiClient: the entries FindEntriesAsync found, with the server's total count.
namespace PanoramicData.OData.Client;

public class ODataEntryList<T> : List<T>
{
    /// <summary>The server's @odata.count: how many entries match the filter, ignoring $skip and $top.</summary>
    public long? TotalCount { get; set; }
}
