/*
 * How many instances may occur; ZeroOrOne is 0 and so the default.
 */
namespace DrameVo.Data
{
    public enum NodePlurality
    {
        ZeroOrOne = 0,
        One = 1,
        ZeroOrMore = 2,
        AtLeastOne = 3,
    }
}
