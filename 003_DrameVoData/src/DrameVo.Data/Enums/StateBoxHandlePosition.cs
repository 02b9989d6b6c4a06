namespace DrameVo.Data;

/// <summary>
/// A diagram connector attachment point on a workflow state box.
/// </summary>
public enum StateBoxHandlePosition
{
    LeftMiddle,
    RightMiddle
}
