namespace DrameVo.Data;

/// <summary>
/// The vertical alignment of an image.
/// </summary>
public enum VerticalPositionAlignment
{
}
