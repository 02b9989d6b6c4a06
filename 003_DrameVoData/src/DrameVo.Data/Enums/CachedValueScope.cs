/*
 * Two scopes, Global as 0 and Local as 1, so Global is the default.
 */
namespace DrameVo.Data
{
    public enum CachedValueScope
    {
        Global,
        Local
    }
}
