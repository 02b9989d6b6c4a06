namespace DrameVo.Api;

/// <summary>
/// A set of order bys
/// </summary>
/// <typeparam name="T"></typeparam>
public class OrderBys<T> : List<KeyValuePair<string, OrderByDirection>>
{
}
