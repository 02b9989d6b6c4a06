/*
 * For bar and line chart widgets whose document name ends in ".svg", copies the document bytes
 * into LatestImage by way of a temporary file. Other extensions on those types throw, and other
 * widget types are left unchanged.
 */
namespace DrameVo.Data.Extensions;

public static class WidgetExtensions
{
    private static void UpdateFromSvg(Widget widget)
    {
        // A random name in the temp folder keeps concurrent calls from sharing a file.
        var tempFileInfo = new FileInfo(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".svg"));

        try
        {
            File.WriteAllBytes(tempFileInfo.FullName, widget.DocumentBytes);
            widget.LatestImage = File.ReadAllBytes(tempFileInfo.FullName);
        }
        catch (Exception)
        {
        }
        finally
        {
            // Runs whether or not the write succeeded; FileInfo.Delete does nothing when the file
            // was never created.
            tempFileInfo.Delete();
        }
    }

    public static void UpdateImageFromDocument(this Widget widget)
    {
        ArgumentNullException.ThrowIfNull(widget);

        switch (widget.WidgetType)
        {
            case WidgetType.BarChart:
            case WidgetType.LineChart:
                // GetExtension returns null only for a null name; a name without an extension
                // gives an empty string and reaches the else branch.
                string extension = Path.GetExtension(widget.DocumentName) ?? throw new NotSupportedException("Only .pptx and .svg documents are supported.");

                // The comparison is ordinal, so ".SVG" is rejected.
                if (extension.Equals(".svg", StringComparison.Ordinal))
                {
                    UpdateFromSvg(widget);
                }
                else
                {
                    throw new NotSupportedException("Only .pptx and .svg documents are supported.");
                }

                break;
        }
    }
}
