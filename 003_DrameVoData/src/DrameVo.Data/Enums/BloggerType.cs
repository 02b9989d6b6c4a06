/*
 * Two kinds, Post as 0 and Page as 1, so Post is the default.
 */
namespace DrameVo.Data
{
    public enum BloggerType
    {
        Post,
        Page
    }
}
