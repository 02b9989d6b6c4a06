/*
 * Sort direction; Ascending and Descending are aliases sharing the values of Asc and Desc.
 */
namespace DrameVo.Data
{
    public enum OrderDirection
    {
        None = 0,
        Asc = 1,
        Ascending = Asc,
        Desc = 2,
        Descending = Desc
    }
}
