namespace DrameVo.ImageProcessing;

/// <summary>
/// Font faces that labels drawn by <see cref="ImageUtilities"/> can use.
/// </summary>
public enum EmbeddedFontFace
{
    Calibri,
}
