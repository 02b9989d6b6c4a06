/*
 * Fetches an OData collection with HttpClient and returns the items from the JSON "value" wrapper
 * that OData uses around result sets.
 */
using System.Net.Http.Json;
using System.Text.Json;

namespace DrameVo.Api.Extensions;
internal static class ODataExtensions
{
    private static readonly JsonSerializerOptions _jsonOptions = new() { PropertyNameCaseInsensitive = true };

    public static async Task<IEnumerable<T>> ExecuteAsEnumerableAsync<T>(this HttpClient httpClient, string odataQueryUri, CancellationToken cancellationToken = default) where T : class
    {
        var uri = new Uri(httpClient.BaseAddress!, odataQueryUri);
        // GetFromJsonAsync throws HttpRequestException on a non-success status; a literal JSON
        // null body gets this InvalidOperationException instead.
        var result = await httpClient.GetFromJsonAsync<ODataWrapper<IEnumerable<T>>>(uri, _jsonOptions, cancellationToken).ConfigureAwait(false) 
            ?? throw new InvalidOperationException($"Failed call to {nameof(ODataExtensions)}.{nameof(ExecuteAsEnumerableAsync)}<{typeof(T).Name}>");
        return result.value;
    }
}


/// <summary>
/// The lowercase property matches the OData "value" key; property-name matching is case-insensitive
/// anyway.
/// </summary>
public record ODataWrapper<T> where T : class
{
    public required T value { get; set; }
}
