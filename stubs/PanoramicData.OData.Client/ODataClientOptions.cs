// Stand-in replacement for the maker's PanoramicData.OData.Client package (not served),
// written from the calls in 004_DrameVoApiClient: the settings an ODataClient is made with.
using Microsoft.Extensions.Logging;

namespace PanoramicData.OData.Client;

public class ODataClientOptions
{
    /// <summary>The service root, e.g. https://server/odata; entity sets and actions are relative to it.</summary>
    public string BaseUrl { get; set; } = string.Empty;

    /// <summary>The HttpClient to send with; when null the client makes (and disposes) its own.</summary>
    public HttpClient? HttpClient { get; set; }

    /// <summary>The longest one request may take; zero or less means no limit of its own.</summary>
    public TimeSpan Timeout { get; set; } = TimeSpan.FromMinutes(5);

    /// <summary>How many times a request is sent again after a transient failure (no reply, 408, 429 or 5xx).</summary>
    public int RetryCount { get; set; }

    /// <summary>How long to wait before each retry.</summary>
    public TimeSpan RetryDelay { get; set; } = TimeSpan.FromSeconds(1);

    /// <summary>Called on every request before it is sent (e.g. to set its Authorization header).</summary>
    public Action<HttpRequestMessage>? ConfigureRequest { get; set; }

    public ILogger? Logger { get; set; }
}
