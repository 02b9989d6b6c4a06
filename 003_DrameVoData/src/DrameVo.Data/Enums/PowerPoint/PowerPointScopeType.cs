/*
 * Two scopes, Slide (0, the default) and Presentation (1).
 */
namespace DrameVo.Data.Enums.PowerPoint;

public enum PowerPointScopeType
{
    Slide,
    Presentation
}
