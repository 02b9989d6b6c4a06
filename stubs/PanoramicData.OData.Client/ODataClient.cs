// Stand-in replacement for the maker's PanoramicData.OData.Client package (not served),
// written from the calls in 004_DrameVoApiClient: a small OData v4 client over HttpClient.
// Every result is read from the server's reply; failed replies become ODataClientException kinds.
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using PanoramicData.OData.Client.Exceptions;

namespace PanoramicData.OData.Client;

public class ODataClient : IDisposable
{
    private static readonly JsonSerializerOptions _jsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        NumberHandling = JsonNumberHandling.AllowReadingFromString,
        Converters = { new JsonStringEnumConverter() }
    };

    private readonly ODataClientOptions _options;
    private readonly HttpClient _httpClient;
    private readonly bool _ownsHttpClient;
    private readonly ILogger _logger;
    private readonly Uri _serviceRoot;
    private bool _disposed;

    public ODataClient(ODataClientOptions options)
    {
        ArgumentNullException.ThrowIfNull(options);
        ArgumentException.ThrowIfNullOrWhiteSpace(options.BaseUrl);

        _options = options;
        _serviceRoot = new Uri(options.BaseUrl.TrimEnd('/') + "/", UriKind.Absolute);
        _logger = options.Logger ?? NullLogger.Instance;
        _ownsHttpClient = options.HttpClient is null;
        _httpClient = options.HttpClient ?? new HttpClient();
    }

    public ODataQueryBuilder<T> For<T>(string entitySetName) where T : class => new(entitySetName);

    /// <summary>Reads one page of a collection (or a single entity, as a list of one).</summary>
    public async Task<ODataResponse<T>> GetAsync<T>(ODataQueryBuilder<T> query, CancellationToken cancellationToken = default) where T : class
    {
        ArgumentNullException.ThrowIfNull(query);
        var page = await GetPageAsync<T>(Resolve(query.BuildUrl()), query.Headers, cancellationToken).ConfigureAwait(false);
        return new ODataResponse<T> { Value = page.Items, Count = page.Count };
    }

    /// <summary>Reads a collection, following @odata.nextLink until the server has sent every page.</summary>
    public async Task<ODataResponse<T>> GetAllAsync<T>(ODataQueryBuilder<T> query, CancellationToken cancellationToken = default) where T : class
    {
        ArgumentNullException.ThrowIfNull(query);
        var (items, count) = await GetAllPagesAsync(query, forceCount: false, cancellationToken).ConfigureAwait(false);
        return new ODataResponse<T> { Value = items, Count = count };
    }

    /// <summary>Reads a collection with its total count (@odata.count), following @odata.nextLink.</summary>
    public async Task<ODataEntryList<T>> FindEntriesAsync<T>(ODataQueryBuilder<T> query, CancellationToken cancellationToken = default) where T : class
    {
        ArgumentNullException.ThrowIfNull(query);
        var (items, count) = await GetAllPagesAsync(query, forceCount: true, cancellationToken).ConfigureAwait(false);
        var entries = new ODataEntryList<T> { TotalCount = count };
        entries.AddRange(items);
        return entries;
    }

    /// <summary>Asks the server how many entities match the query's filter (Set/$count).</summary>
    public async Task<long> GetCountAsync<T>(ODataQueryBuilder<T> query, CancellationToken cancellationToken = default) where T : class
    {
        ArgumentNullException.ThrowIfNull(query);
        var url = Resolve(query.BuildUrl(countSegment: true));
        var body = await SendAsync(HttpMethod.Get, url, null, query.Headers, cancellationToken).ConfigureAwait(false);
        var text = body.Trim();
        if (long.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var count))
        {
            return count;
        }

        throw new ODataClientException($"The reply to {url} is not a count: '{text}'.", (int)HttpStatusCode.OK, body, url.ToString());
    }

    /// <summary>Reads one entity by its key; the key given to the query (if any) is used as it is.</summary>
    public async Task<T?> GetByKeyAsync<T, TKey>(TKey key, ODataQueryBuilder<T> query, CancellationToken cancellationToken = default) where T : class
    {
        ArgumentNullException.ThrowIfNull(query);
        if (query.KeyText is null)
        {
            query.Key(key);
        }

        var body = await SendAsync(HttpMethod.Get, Resolve(query.BuildUrl()), null, query.Headers, cancellationToken).ConfigureAwait(false);
        return string.IsNullOrWhiteSpace(body) ? null : JsonSerializer.Deserialize<T>(body, _jsonOptions);
    }

    /// <summary>POSTs a new entity to an entity set and returns the entity the server created.</summary>
    public async Task<T> CreateAsync<T>(string entitySetName, T entity, IDictionary<string, string>? headers = null, CancellationToken cancellationToken = default)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(entitySetName);
        var body = await SendAsync(HttpMethod.Post, Resolve(entitySetName), Serialize(entity), WithPreferRepresentation(headers), cancellationToken).ConfigureAwait(false);

        // A server that answers 204 No Content has stored the entity as it was sent.
        return string.IsNullOrWhiteSpace(body) ? entity : JsonSerializer.Deserialize<T>(body, _jsonOptions)!;
    }

    /// <summary>PATCHes only the properties of <paramref name="patch"/> and returns the updated entity.</summary>
    public async Task<T> UpdateAsync<T>(string entitySetName, object key, object patch, IDictionary<string, string>? headers = null, CancellationToken cancellationToken = default)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(entitySetName);
        ArgumentNullException.ThrowIfNull(patch);
        var url = Resolve($"{entitySetName}({ODataLiteral.FormatForPath(key)})");
        var body = await SendAsync(HttpMethod.Patch, url, Serialize(patch), WithPreferRepresentation(headers), cancellationToken).ConfigureAwait(false);
        if (string.IsNullOrWhiteSpace(body))
        {
            // The server sent no representation (204): read the entity back.
            body = await SendAsync(HttpMethod.Get, url, null, headers, cancellationToken).ConfigureAwait(false);
        }

        return JsonSerializer.Deserialize<T>(body, _jsonOptions)!;
    }

    public async Task DeleteAsync(string entitySetName, object key, IDictionary<string, string>? headers = null, CancellationToken cancellationToken = default)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(entitySetName);
        var url = Resolve($"{entitySetName}({ODataLiteral.FormatForPath(key)})");
        await SendAsync(HttpMethod.Delete, url, null, headers, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>POSTs <paramref name="parameters"/> as JSON to an action path relative to the service root, e.g. "Tenants(5)/AcceptTermsOfService".</summary>
    public async Task<TResult?> CallActionAsync<TResult>(string actionPath, object? parameters = null, IDictionary<string, string>? headers = null, CancellationToken cancellationToken = default)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(actionPath);
        var body = await SendAsync(HttpMethod.Post, Resolve(actionPath), parameters is null ? null : Serialize(parameters), headers, cancellationToken).ConfigureAwait(false);
        return ReadResult<TResult>(body);
    }

    /// <summary>GETs the function the query names and reads its result.</summary>
    public async Task<TResult?> CallFunctionAsync<T, TResult>(ODataQueryBuilder<T> query, CancellationToken cancellationToken = default) where T : class
    {
        ArgumentNullException.ThrowIfNull(query);
        var body = await SendAsync(HttpMethod.Get, Resolve(query.BuildUrl()), null, query.Headers, cancellationToken).ConfigureAwait(false);
        return ReadResult<TResult>(body);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (_disposed)
        {
            return;
        }

        if (disposing && _ownsHttpClient)
        {
            _httpClient.Dispose();
        }

        _disposed = true;
    }

    private Uri Resolve(string relativeUrl) => new(_serviceRoot, relativeUrl);

    private async Task<(List<T> Items, long? Count)> GetAllPagesAsync<T>(ODataQueryBuilder<T> query, bool forceCount, CancellationToken cancellationToken) where T : class
    {
        var items = new List<T>();
        long? count = null;
        Uri? url = Resolve(query.BuildUrl(forceCount));
        var first = true;
        while (url is not null)
        {
            var page = await GetPageAsync<T>(url, query.Headers, cancellationToken).ConfigureAwait(false);
            items.AddRange(page.Items);
            if (first)
            {
                count = page.Count;
                first = false;
            }

            url = page.NextLink;
        }

        return (items, count);
    }

    private async Task<(List<T> Items, long? Count, Uri? NextLink)> GetPageAsync<T>(Uri url, IDictionary<string, string> headers, CancellationToken cancellationToken)
    {
        var body = await SendAsync(HttpMethod.Get, url, null, headers, cancellationToken).ConfigureAwait(false);
        if (string.IsNullOrWhiteSpace(body))
        {
            return ([], null, null);
        }

        try
        {
            using var document = JsonDocument.Parse(body);
            var root = document.RootElement;
            if (root.ValueKind == JsonValueKind.Array)
            {
                return (root.Deserialize<List<T>>(_jsonOptions) ?? [], null, null);
            }

            if (root.ValueKind == JsonValueKind.Object && root.TryGetProperty("value", out var value) && value.ValueKind == JsonValueKind.Array)
            {
                long? count = root.TryGetProperty("@odata.count", out var countElement) ? ReadLong(countElement) : null;
                Uri? nextLink = root.TryGetProperty("@odata.nextLink", out var nextLinkElement) && nextLinkElement.GetString() is { Length: > 0 } next
                    ? new Uri(url, next)
                    : null;
                return (value.Deserialize<List<T>>(_jsonOptions) ?? [], count, nextLink);
            }

            // A single entity (e.g. Set(key)) is read as a list of one.
            var entity = root.Deserialize<T>(_jsonOptions);
            return (entity is null ? [] : [entity], null, null);
        }
        catch (JsonException exception)
        {
            throw new ODataClientException($"The reply to {url} is not the JSON of {typeof(T).Name} entities: {exception.Message}", (int)HttpStatusCode.OK, body, url.ToString(), exception);
        }
    }

    private static long? ReadLong(JsonElement element) => element.ValueKind switch
    {
        JsonValueKind.Number => element.GetInt64(),
        JsonValueKind.String when long.TryParse(element.GetString(), out var parsed) => parsed,
        _ => null
    };

    // Collections and primitives come as {"value": ...}; entities and complex values come as the object itself.
    private static TResult? ReadResult<TResult>(string body)
    {
        if (string.IsNullOrWhiteSpace(body))
        {
            return default;
        }

        try
        {
            using var document = JsonDocument.Parse(body);
            var element = document.RootElement;
            if (element.ValueKind == JsonValueKind.Object
                && element.TryGetProperty("value", out var value)
                && element.EnumerateObject().All(property => property.Name == "value" || property.Name.StartsWith('@')))
            {
                element = value;
            }

            return element.Deserialize<TResult>(_jsonOptions);
        }
        catch (JsonException) when (typeof(TResult) == typeof(string) || typeof(TResult) == typeof(object))
        {
            // A plain-text reply.
            return (TResult)(object)body;
        }
    }

    private static string Serialize(object? value) => JsonSerializer.Serialize(value, value?.GetType() ?? typeof(object), _jsonOptions);

    private static Dictionary<string, string> WithPreferRepresentation(IDictionary<string, string>? headers)
    {
        var all = headers is null ? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) : new Dictionary<string, string>(headers, StringComparer.OrdinalIgnoreCase);
        all.TryAdd("Prefer", "return=representation");
        return all;
    }

    /// <summary>
    /// Sends one request and returns the reply's body. A transient failure (no reply, a timeout, 408, 429 or 5xx)
    /// is retried <see cref="ODataClientOptions.RetryCount"/> times, <see cref="ODataClientOptions.RetryDelay"/> apart;
    /// any other failed reply throws the <see cref="ODataClientException"/> kind of its status.
    /// </summary>
    private async Task<string> SendAsync(HttpMethod method, Uri url, string? json, IDictionary<string, string>? headers, CancellationToken cancellationToken)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        for (var attempt = 0; ; attempt++)
        {
            using var request = new HttpRequestMessage(method, url);
            request.Headers.Accept.ParseAdd("application/json");
            if (json is not null)
            {
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }

            if (headers is not null)
            {
                foreach (var (name, value) in headers)
                {
                    request.Headers.Remove(name);
                    request.Headers.TryAddWithoutValidation(name, value);
                }
            }

            _options.ConfigureRequest?.Invoke(request);

            using var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            if (_options.Timeout > TimeSpan.Zero)
            {
                timeout.CancelAfter(_options.Timeout);
            }

            string failure;
            try
            {
                _logger.LogDebug("OData {Method} {Url}", method, url);
                using var response = await _httpClient.SendAsync(request, timeout.Token).ConfigureAwait(false);
                var body = await response.Content.ReadAsStringAsync(timeout.Token).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    return body;
                }

                var exception = ODataClientException.FromResponse(response.StatusCode, response.ReasonPhrase, body, url.ToString());
                if (!IsTransient(response.StatusCode) || attempt >= _options.RetryCount)
                {
                    _logger.LogDebug("OData {Method} {Url} failed with {StatusCode}", method, url, (int)response.StatusCode);
                    throw exception;
                }

                failure = $"{(int)response.StatusCode} {response.ReasonPhrase}";
            }
            catch (HttpRequestException exception)
            {
                if (attempt >= _options.RetryCount)
                {
                    throw new ODataClientException(exception.Message, null, null, url.ToString(), exception);
                }

                failure = exception.Message;
            }
            catch (OperationCanceledException exception) when (!cancellationToken.IsCancellationRequested)
            {
                if (attempt >= _options.RetryCount)
                {
                    throw new ODataClientException($"The request to {url} timed out.", null, null, url.ToString(), exception);
                }

                failure = "timed out";
            }

            _logger.LogWarning("OData {Method} {Url} failed ({Failure}); retry {Attempt} of {RetryCount} in {RetryDelay}",
                method, url, failure, attempt + 1, _options.RetryCount, _options.RetryDelay);
            await Task.Delay(_options.RetryDelay > TimeSpan.Zero ? _options.RetryDelay : TimeSpan.Zero, cancellationToken).ConfigureAwait(false);
        }
    }

    private static bool IsTransient(HttpStatusCode statusCode) =>
        statusCode is HttpStatusCode.RequestTimeout or HttpStatusCode.TooManyRequests || (int)statusCode >= 500;
}
