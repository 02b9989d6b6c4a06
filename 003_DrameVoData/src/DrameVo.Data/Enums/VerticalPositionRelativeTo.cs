namespace DrameVo.Data;

/// <summary>
/// What the vertical position of an image is relative to.
/// </summary>
public enum VerticalPositionRelativeTo
{
}
