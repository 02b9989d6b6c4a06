using System.Linq.Expressions;

namespace DrameVo.Api;

/// <summary>
/// A filter on the entities of a query
/// </summary>
/// <typeparam name="T"></typeparam>
public class Filter<T>
{
    public Filter(Expression<Predicate<T>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);
        // Predicate<T> and Func<T, bool> have the same shape. Rebuilding the lambda from the same
        // body and parameters gives the Func form without changing the predicate.
        Expression = System.Linq.Expressions.Expression.Lambda<Func<T, bool>>(predicate.Body, predicate.Parameters);
    }

    /// <summary>
    /// The predicate, in the form the OData query builder takes
    /// </summary>
    public Expression<Func<T, bool>>? Expression { get; }
}
