namespace DrameVo.ImageProcessing;

/// <summary>
/// File-type icons as base64 PNG, used for embedded documents.
/// No icon art ships with this repository, so each icon is the same blank 48x48 placeholder PNG.
/// </summary>
public static class Base64Icons
{
    private const string BlankPlaceholderPngBase64 = "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAAH0lEQVR42u3BAQEAAACCIP+vbkhAAQAAAAAAAAAALwYkMAABdG+8JQAAAABJRU5ErkJggg==";

    public const string WordIconPngBase64 = BlankPlaceholderPngBase64;

    public const string PowerPointIconPngBase64 = BlankPlaceholderPngBase64;

    public const string TextIconPngBase64 = BlankPlaceholderPngBase64;

    public const string ExcelIconPngBase64 = BlankPlaceholderPngBase64;

    public const string ZipIconPngBase64 = BlankPlaceholderPngBase64;

    public const string UnknownPngBase64 = BlankPlaceholderPngBase64;
}
