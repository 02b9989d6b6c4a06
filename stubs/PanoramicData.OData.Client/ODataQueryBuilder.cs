// Stand-in replacement for the maker's PanoramicData.OData.Client package (not served),
// written from the calls in 004_DrameVoApiClient: builds the URL of one OData request on an entity set.
using System.Linq.Expressions;

namespace PanoramicData.OData.Client;

/// <summary>
/// A query on an entity set: key, function, $filter, $orderby, $skip, $top, $count, $expand, $select and
/// request headers. Each method changes this builder and returns it. <typeparamref name="T"/> is the type
/// the replies are read as; it need not be the entity set's own type.
/// </summary>
public class ODataQueryBuilder<T> where T : class
{
    private readonly List<string> _filters = [];
    private readonly List<string> _orderBy = [];
    private readonly List<string> _expand = [];
    private readonly List<string> _select = [];
    private string? _function;
    private long? _skip;
    private long? _top;
    private bool _count;

    internal ODataQueryBuilder(string entitySetName)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(entitySetName);
        EntitySetName = entitySetName;
    }

    internal string EntitySetName { get; }

    /// <summary>The key as written in the URL, e.g. 5 or 'abc', or null when none was given.</summary>
    internal string? KeyText { get; private set; }

    internal Dictionary<string, string> Headers { get; } = new(StringComparer.OrdinalIgnoreCase);

    public ODataQueryBuilder<T> Key<TKey>(TKey key)
    {
        KeyText = ODataLiteral.FormatForPath(key);
        return this;
    }

    /// <summary>Adds a $filter condition; several are joined with "and".</summary>
    public ODataQueryBuilder<T> Filter(Expression<Func<T, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        _filters.Add(ODataExpressionWriter.WriteFilter(predicate));
        return this;
    }

    /// <summary>Adds $orderby clauses, each "Property" or "Property desc".</summary>
    public ODataQueryBuilder<T> OrderBy(params string[] orderBy)
    {
        _orderBy.AddRange(orderBy.Where(clause => !string.IsNullOrWhiteSpace(clause)));
        return this;
    }

    /// <summary>Adds $orderby clauses from pairs of property name and whether it is descending.</summary>
    public ODataQueryBuilder<T> OrderBy(IEnumerable<KeyValuePair<string, bool>> orderBy)
    {
        _orderBy.AddRange(orderBy.Select(pair => pair.Value ? $"{pair.Key} desc" : pair.Key));
        return this;
    }

    public ODataQueryBuilder<T> Skip(long skip)
    {
        _skip = skip;
        return this;
    }

    public ODataQueryBuilder<T> Top(long top)
    {
        _top = top;
        return this;
    }

    public ODataQueryBuilder<T> Take(long take) => Top(take);

    /// <summary>Asks the server for the total count of matching entities (@odata.count).</summary>
    public ODataQueryBuilder<T> Count()
    {
        _count = true;
        return this;
    }

    public ODataQueryBuilder<T> Expand(Expression<Func<T, object>> expand)
    {
        ArgumentNullException.ThrowIfNull(expand);
        _expand.AddRange(ODataExpressionWriter.WritePropertyPaths(expand));
        return this;
    }

    public ODataQueryBuilder<T> Select(Expression<Func<T, object>> selection)
    {
        ArgumentNullException.ThrowIfNull(selection);
        _select.AddRange(ODataExpressionWriter.WritePropertyPaths(selection));
        return this;
    }

    /// <summary>Adds a header to the requests made with this query.</summary>
    public ODataQueryBuilder<T> WithHeader(string name, string value)
    {
        Headers[name] = value;
        return this;
    }

    /// <summary>Calls a bound function (unqualified name) with the properties of <paramref name="parameters"/> as its parameters.</summary>
    public ODataQueryBuilder<T> Function(string functionName, object? parameters = null)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(functionName);
        _function = $"{functionName}({ODataLiteral.FormatParameters(parameters)})";
        return this;
    }

    /// <summary>
    /// The URL relative to the service root: Set, Set(key) or Set(key)/Function(...), then the query options.
    /// <paramref name="countSegment"/> gives Set/$count with only $filter.
    /// </summary>
    internal string BuildUrl(bool forceCount = false, bool countSegment = false)
    {
        var path = EntitySetName;
        if (KeyText is not null)
        {
            path += $"({KeyText})";
        }

        if (_function is not null)
        {
            path += $"/{_function}";
        }

        var options = new List<string>();
        if (_filters.Count > 0)
        {
            options.Add(Option("$filter", _filters.Count == 1 ? _filters[0] : string.Join(" and ", _filters.Select(filter => $"({filter})"))));
        }

        if (countSegment)
        {
            return Join($"{path}/$count", options);
        }

        if (_orderBy.Count > 0)
        {
            options.Add(Option("$orderby", string.Join(',', _orderBy)));
        }

        if (_skip.HasValue)
        {
            options.Add(Option("$skip", _skip.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        if (_top.HasValue)
        {
            options.Add(Option("$top", _top.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        if (_count || forceCount)
        {
            options.Add("$count=true");
        }

        if (_expand.Count > 0)
        {
            options.Add(Option("$expand", string.Join(',', _expand.Distinct())));
        }

        if (_select.Count > 0)
        {
            options.Add(Option("$select", string.Join(',', _select.Distinct())));
        }

        return Join(path, options);
    }

    private static string Option(string name, string value) => $"{name}={Uri.EscapeDataString(value)}";

    private static string Join(string path, List<string> options) => options.Count == 0 ? path : $"{path}?{string.Join('&', options)}";
}
