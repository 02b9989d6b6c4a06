/*
 * Three autofit modes with implicit values 0, 1 and 2, so Content is the default.
 */
namespace DrameVo.Data
{
    public enum AutoFitBehavior
    {
        Content,
        Fixed,
        Window
    }
}
