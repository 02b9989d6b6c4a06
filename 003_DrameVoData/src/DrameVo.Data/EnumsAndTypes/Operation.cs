/*
 * Comparison operations, including regex match and non-match; implicit values run 0 to 7.
 */
namespace DrameVo.Data
{
    public enum Operation
    {
        Equals,
        NotEquals,
        GreaterThan,
        GreaterThanOrEqualTo,
        LessThan,
        LessThanOrEqualTo,
        MatchesRegex,
        DoesNotMatchRegex,
    }
}
