/*
 * Three slide-deletion behaviours; Delete is 0, the default value.
 */
namespace DrameVo.Data.Enums.PowerPoint;

public enum PowerPointDeleteSlideBehaviourType
{
    Delete,
    MoveToPreviousSection,
    MoveToNextSection
}
