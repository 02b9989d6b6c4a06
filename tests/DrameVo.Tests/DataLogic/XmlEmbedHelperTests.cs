/*
 * Checks that UpdatedIconWithText returns a new base64 PNG. The image must be built from the
 * spreadsheet icon, be larger than that icon in both width and height, and have the label drawn in
 * visible pixels below the icon's height.
 */
using DrameVo.Data.Helpers;
using DrameVo.ImageProcessing;
using SkiaSharp;

namespace DrameVo.Tests.DataLogic;

public class XmlEmbedHelperTests
{
    [Fact]
    public void UpdatedIconWithText_DrawsTheLabelUnderTheFileTypeIcon()
    {
        var labelled = XmlEmbedHelper.UpdatedIconWithText("reports/Quarterly.xlsx", "Quarterly figures");

        Assert.NotEqual(Base64Icons.ExcelIconPngBase64, labelled);
        var bytes = Convert.FromBase64String(labelled);
        // The first four bytes must be the PNG file signature.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, bytes[..4]);
        using var icon = SKBitmap.Decode(Convert.FromBase64String(Base64Icons.ExcelIconPngBase64));
        using var image = SKBitmap.Decode(bytes);
        Assert.True(image.Height > icon.Height);
        Assert.True(image.Width > icon.Width);
        var labelPixels = 0;
        // Only rows below the original icon's height are scanned, so any pixel with alpha there
        // belongs to the label.
        for (var y = icon.Height; y < image.Height; y++)
        {
            for (var x = 0; x < image.Width; x++)
            {
                labelPixels += image.GetPixel(x, y).Alpha > 0 ? 1 : 0;
            }
        }

        Assert.True(labelPixels > 50, $"only {labelPixels} label pixels were drawn");
    }
}
