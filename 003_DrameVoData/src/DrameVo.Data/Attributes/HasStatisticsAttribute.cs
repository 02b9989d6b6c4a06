/*
 * Field attribute, one per member, holding a read-only flag set once in the constructor; the flag
 * can be false as well as true.
 */
namespace DrameVo.Data.Attributes
{
    /// <summary>
    /// Whether a ConnectionType has statistics.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class HasStatisticsAttribute : Attribute
    {
        public HasStatisticsAttribute(bool hasStatistics)
        {
            HasStatistics = hasStatistics;
        }

        public bool HasStatistics { get; }
    }
}
