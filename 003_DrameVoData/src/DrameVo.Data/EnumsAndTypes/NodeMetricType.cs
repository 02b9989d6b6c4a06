/*
 * Kinds of metric value; implicit values run 0 to 4 in declaration order.
 */
namespace DrameVo.Data
{
    public enum NodeMetricType
    {
        Scalar,
        Percentage,
        Count,
        State,
        Document,
    }
}
