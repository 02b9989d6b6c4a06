using System.Linq.Expressions;

namespace DrameVo.Api;

public enum OrderByDirection
{
    Ascending,
    Descending
}

/// <summary>
/// Builds OData order terms as path and direction pairs; ThenBy and ThenByDescending append to the
/// same instance and return it.
/// </summary>
public static class Ordering
{
    public static OrderBys<T> OrderBy<T>(Expression<Func<T, object>> expression)
    {
        return NewOrderBys(expression, OrderByDirection.Ascending);
    }
    public static OrderBys<T> OrderByDescending<T>(Expression<Func<T, object>> expression)
    {
        return NewOrderBys(expression, OrderByDirection.Descending);
    }

    public static OrderBys<T> ThenBy<T>(this OrderBys<T> existing, Expression<Func<T, object>> expression)
    {
        return AddToOrderBys(existing, expression, OrderByDirection.Ascending);
    }

    public static OrderBys<T> ThenByDescending<T>(this OrderBys<T> existing, Expression<Func<T, object>> expression)
    {
        return AddToOrderBys(existing, expression, OrderByDirection.Descending);
    }

    private static OrderBys<T> NewOrderBys<T>(Expression<Func<T, object>> expression, OrderByDirection direction)
    {
        if (expression.Body.NodeType == ExpressionType.Convert)
        {
            //   .OrderBy(x => x.BoolProperty)
            //  This might be a boolean value, but if the field is being cast to an object, then .NET creates code which casts it to an object
            // For more info see this:  https://stackoverflow.com/questions/785813/how-to-write-boolean-constant-in-linq-expression
            //  As we cannot use reflection = x.GetType().GetProperty("BoolProperty").GetValue(x, null);

            var operand = ((UnaryExpression)expression.Body).Operand;

            var propertyName = GetPropertyNameFromOperand(operand);

            return new OrderBys<T> { new KeyValuePair<string, OrderByDirection>(propertyName, direction) };
        }

        // To support ternary expressions such as  (x.Property == null ? "" : x.Property)  or ((ItemType)x.Property == null ? "" : x.Property)
        if (expression.Body is ConditionalExpression conditionalExpression)
        {
            // IfTrue is tried first, so a member there wins over one in IfFalse. For x.P == null ?
            // "" : x.P, IfTrue is a constant, so IfFalse gives "P".
            var propertyExpression = conditionalExpression.IfTrue as MemberExpression;

            if (propertyExpression != null)
            {
                return new OrderBys<T> { new KeyValuePair<string, OrderByDirection>(ToODataPath(propertyExpression.ToString()), direction) };
            }
            else
            {
                propertyExpression = conditionalExpression.IfFalse as MemberExpression;
                if (propertyExpression != null)
                {
                    return new OrderBys<T> { new KeyValuePair<string, OrderByDirection>(ToODataPath(propertyExpression.ToString()), direction) };
                }
            }

        }

        // A conditional with no member branch falls through to this check and then to the throw
        // below.
        if(expression.Body is MemberExpression memberExpression)
        {
            return new OrderBys<T> { new KeyValuePair<string, OrderByDirection>(ToODataPath(memberExpression.ToString()), direction) };
        }

        // Also reached by conditionals with no member branch and by bodies such as constants or
        // method calls that are not wrapped in a Convert.
        throw new NotSupportedException("Must be a member expression in the form \"x => x.PropertyName\"");
    }


    private static OrderBys<T> AddToOrderBys<T>(OrderBys<T> existing, Expression<Func<T, object>> expression, OrderByDirection direction)
    {
        if (expression.Body.NodeType == ExpressionType.Convert)
        {
            //   .OrderBy(x => x.BoolProperty)
            //  This might be a boolean value, but if the field is being cast to an object, then .NET creates code which casts it to an object
            // For more info see this:  https://stackoverflow.com/questions/785813/how-to-write-boolean-constant-in-linq-expression
            //  As we cannot use reflection = x.GetType().GetProperty("BoolProperty").GetValue(x, null);

            var operand = ((UnaryExpression)expression.Body).Operand;

            var propertyName = GetPropertyNameFromOperand(operand);

            // Mutates existing in place, so any other reference to the same OrderBys sees the
            // added term.
            existing.Add(new KeyValuePair<string, OrderByDirection>(propertyName, direction));
            return existing;
        }

        // Unlike NewOrderBys, conditional bodies are not accepted here and throw.
        if (expression.Body is not MemberExpression memberExpression)
        {
            throw new NotSupportedException("Must be a member expression in the form \"x => x.PropertyName\"");
        }

        existing.Add(new KeyValuePair<string, OrderByDirection>(ToODataPath(memberExpression.ToString()), direction));
        return existing;
    }

    private static string GetPropertyNameFromOperand(Expression operand)
    {
        // Handle both MemberExpression (regular properties) and MethodCallExpression (extension methods)
        if (operand is MemberExpression memberExpression)
        {
            return ToODataPath(memberExpression.ToString());
        }
        else if (operand is MethodCallExpression methodCallExpression)
        {
            // Only the method name is kept, e.g. x.Total() gives "Total"; the target and arguments
            // are dropped.
            return methodCallExpression.Method.Name;
        }

        throw new NotSupportedException($"Unsupported expression type: {operand.GetType().Name}. Expected MemberExpression or MethodCallExpression.");
    }

    private static string ToODataPath(string memberName)
    {
        // A name without a dot is returned unchanged.
        if (string.IsNullOrWhiteSpace(memberName)
            || !memberName.Contains('.', StringComparison.CurrentCultureIgnoreCase))
        {
            return memberName;
        }

        // Example: x.Customer.Name becomes Customer/Name. The first segment is dropped on the
        // assumption that it is the lambda parameter.
        return string.Join('/', memberName.Split('.').Skip(1)); // Don't want the leading x.
    }
}
