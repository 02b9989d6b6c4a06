// Stand-in replacement for the maker's PanoramicData.OData.Client package (not served),
// written from the calls in 004_DrameVoApiClient: turns the lambdas given to Filter, Expand and Select into OData text.
using System.Collections;
using System.Linq.Expressions;
using System.Reflection;

namespace PanoramicData.OData.Client;

internal static class ODataExpressionWriter
{
    /// <summary>
    /// Writes a predicate as $filter text. Comparisons, and/or/not, null checks, string
    /// StartsWith/EndsWith/Contains/ToLower/ToUpper/Trim and a local collection's Contains (as an or-chain)
    /// are translated; parts that don't use the lambda's parameter (captured variables, DateTime.UtcNow)
    /// are evaluated here and written as literals.
    /// </summary>
    public static string WriteFilter(LambdaExpression predicate) => new FilterWriter(predicate.Parameters[0]).Write(predicate.Body);

    /// <summary>Lists the property paths ("A" or "A/B") a lambda such as x => x.A or x => new { x.A, x.B.C } picks.</summary>
    public static IEnumerable<string> WritePropertyPaths(LambdaExpression selector)
    {
        var body = StripConvert(selector.Body);
        IEnumerable<Expression> members = body switch
        {
            NewExpression newExpression => newExpression.Arguments,
            NewArrayExpression newArrayExpression => newArrayExpression.Expressions,
            _ => [body]
        };

        return members.Select(member => WritePath(StripConvert(member), selector.Parameters[0])
            ?? throw new NotSupportedException($"'{member}' is not a property path of the form x => x.Property."));
    }

    private static Expression StripConvert(Expression expression)
    {
        while (expression is UnaryExpression { NodeType: ExpressionType.Convert or ExpressionType.ConvertChecked or ExpressionType.Quote } unary)
        {
            expression = unary.Operand;
        }

        return expression;
    }

    private static string? WritePath(Expression expression, ParameterExpression parameter)
    {
        var names = new Stack<string>();
        while (expression is MemberExpression member)
        {
            names.Push(member.Member.Name);
            expression = StripConvert(member.Expression!);
        }

        return expression == parameter && names.Count > 0 ? string.Join('/', names) : null;
    }

    private sealed class FilterWriter(ParameterExpression parameter)
    {
        public string Write(Expression expression)
        {
            if (!UsesParameter(expression))
            {
                return ODataLiteral.Format(Evaluate(expression));
            }

            return expression switch
            {
                UnaryExpression { NodeType: ExpressionType.Not } unary => $"not ({Write(unary.Operand)})",
                UnaryExpression { NodeType: ExpressionType.Convert or ExpressionType.ConvertChecked or ExpressionType.Quote } unary => Write(unary.Operand),
                BinaryExpression binary => WriteBinary(binary),
                MemberExpression { Member.Name: "Value" } member when IsNullable(member.Expression!.Type) => Write(member.Expression),
                MemberExpression { Member.Name: "HasValue" } member when IsNullable(member.Expression!.Type) => $"{Write(member.Expression)} ne null",
                MemberExpression member => WritePath(member, parameter) ?? throw Unsupported(expression),
                MethodCallExpression call => WriteCall(call),
                _ => throw Unsupported(expression)
            };
        }

        private string WriteBinary(BinaryExpression binary)
        {
            var operatorText = binary.NodeType switch
            {
                ExpressionType.Equal => "eq",
                ExpressionType.NotEqual => "ne",
                ExpressionType.GreaterThan => "gt",
                ExpressionType.GreaterThanOrEqual => "ge",
                ExpressionType.LessThan => "lt",
                ExpressionType.LessThanOrEqual => "le",
                ExpressionType.AndAlso or ExpressionType.And => "and",
                ExpressionType.OrElse or ExpressionType.Or => "or",
                _ => throw Unsupported(binary)
            };

            if (operatorText is "and" or "or")
            {
                return $"{WriteOperand(binary.Left, binary.NodeType)} {operatorText} {WriteOperand(binary.Right, binary.NodeType)}";
            }

            return $"{WriteComparand(binary.Left, binary.Right)} {operatorText} {WriteComparand(binary.Right, binary.Left)}";
        }

        // An and/or nested in the other kind is put in parentheses so that the server reads it as the lambda meant.
        private string WriteOperand(Expression operand, ExpressionType parentType)
        {
            var text = Write(operand);
            var isLogical = operand.NodeType is ExpressionType.AndAlso or ExpressionType.OrElse or ExpressionType.And or ExpressionType.Or;
            return isLogical && operand.NodeType != parentType ? $"({text})" : text;
        }

        // An enum property compared with a number (the compiler converts both to int) is compared with the member's name.
        private string WriteComparand(Expression side, Expression otherSide)
        {
            var otherInner = StripConvert(otherSide);
            var otherType = Nullable.GetUnderlyingType(otherInner.Type) ?? otherInner.Type;
            if (!UsesParameter(side) && otherType.IsEnum && UsesParameter(otherInner))
            {
                var value = Evaluate(side);
                return ODataLiteral.Format(value is null ? null : Enum.ToObject(otherType, value));
            }

            return Write(side);
        }

        private string WriteCall(MethodCallExpression call)
        {
            if (call.Method.DeclaringType == typeof(string) && call.Object is not null)
            {
                return call.Method.Name switch
                {
                    nameof(string.StartsWith) when call.Arguments.Count >= 1 => $"startswith({Write(call.Object)},{Write(call.Arguments[0])})",
                    nameof(string.EndsWith) when call.Arguments.Count >= 1 => $"endswith({Write(call.Object)},{Write(call.Arguments[0])})",
                    nameof(string.Contains) when call.Arguments.Count >= 1 => $"contains({Write(call.Object)},{Write(call.Arguments[0])})",
                    nameof(string.ToLower) or nameof(string.ToLowerInvariant) => $"tolower({Write(call.Object)})",
                    nameof(string.ToUpper) or nameof(string.ToUpperInvariant) => $"toupper({Write(call.Object)})",
                    nameof(string.Trim) when call.Arguments.Count == 0 => $"trim({Write(call.Object)})",
                    _ => throw Unsupported(call)
                };
            }

            if (call.Method.Name == nameof(Enumerable.Contains))
            {
                var (collection, item) = call.Object is null && call.Arguments.Count == 2
                    ? (call.Arguments[0], call.Arguments[1])
                    : (call.Object, call.Arguments.Count == 1 ? call.Arguments[0] : null);

                if (collection is not null && item is not null && !UsesParameter(collection) && Evaluate(collection) is IEnumerable values)
                {
                    var itemText = Write(item);
                    var comparisons = values.Cast<object?>().Select(value => $"{itemText} eq {ODataLiteral.Format(value)}").ToList();
                    return comparisons.Count == 0 ? "false" : $"({string.Join(" or ", comparisons)})";
                }
            }

            throw Unsupported(call);
        }

        private bool UsesParameter(Expression expression)
        {
            var finder = new ParameterFinder(parameter);
            finder.Visit(expression);
            return finder.Found;
        }

        private static object? Evaluate(Expression expression)
        {
            switch (expression)
            {
                case ConstantExpression constant:
                    return constant.Value;
                case MemberExpression { Member: FieldInfo field } member:
                    return field.GetValue(member.Expression is null ? null : Evaluate(member.Expression));
                case MemberExpression { Member: PropertyInfo property } member:
                    return property.GetValue(member.Expression is null ? null : Evaluate(member.Expression));
                default:
                    var lambda = Expression.Lambda<Func<object?>>(Expression.Convert(expression, typeof(object)));
                    return lambda.Compile(preferInterpretation: true)();
            }
        }

        private static bool IsNullable(Type type) => Nullable.GetUnderlyingType(type) is not null;

        private static NotSupportedException Unsupported(Expression expression) =>
            new($"The expression '{expression}' can't be written as an OData $filter.");
    }

    private sealed class ParameterFinder(ParameterExpression parameter) : ExpressionVisitor
    {
        public bool Found { get; private set; }

        protected override Expression VisitParameter(ParameterExpression node)
        {
            Found |= node == parameter;
            return node;
        }
    }
}
