/*
 * Lists basic aggregation kinds with explicit values 0 to 10; Unknown is 0 and therefore also the
 * default.
 */
namespace DrameVo.Data
{
    public enum Aggregation
    {
        Unknown = 0,
        Mean = 1,
        Min = 2,
        Max = 3,
        First = 4,
        Last = 5,
        Sum = 6,
        Calc = 7,
        Property = 8,
        All = 9,
        Count = 10,
    }
}
