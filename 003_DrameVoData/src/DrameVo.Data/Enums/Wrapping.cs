namespace DrameVo.Data;

/// <summary>
/// How text wraps around an image.
/// </summary>
public enum Wrapping
{
}
