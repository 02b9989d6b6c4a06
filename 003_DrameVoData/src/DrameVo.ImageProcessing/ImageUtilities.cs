using SkiaSharp;

namespace DrameVo.ImageProcessing;

/// <summary>
/// Image helpers drawn with SkiaSharp.
/// </summary>
public static class ImageUtilities
{
    private const int LabelPadding = 4;

    /// <summary>
    /// Draws a one-line label centred under a PNG image.
    /// </summary>
    /// <param name="base64Png">The image, as base64 PNG.</param>
    /// <param name="label">The text to draw under the image.</param>
    /// <param name="font">The font face of the label.</param>
    /// <param name="fontSize">The size of the label text, in pixels.</param>
    /// <returns>The labelled image, as base64 PNG.</returns>
    public static string LabelImageBase64(string base64Png, string label, EmbeddedFontFace font, int fontSize)
    {
        using var image = SKImage.FromEncodedData(Convert.FromBase64String(base64Png))
                          ?? throw new ArgumentException("The image is not a PNG the decoder can read.", nameof(base64Png));
        using var typeface = MatchTypeface(font);
        using var skFont = new SKFont(typeface, fontSize);
        using var paint = new SKPaint { Color = SKColors.Black, IsAntialias = true };

        var labelWidth = (int)Math.Ceiling(skFont.MeasureText(label, paint));
        var lineHeight = (int)Math.Ceiling(skFont.Spacing);
        var width = Math.Max(image.Width, labelWidth + 2 * LabelPadding);
        var height = image.Height + LabelPadding + lineHeight;

        using var surface = SKSurface.Create(new SKImageInfo(width, height, SKColorType.Rgba8888, SKAlphaType.Premul));
        var canvas = surface.Canvas;
        canvas.Clear(SKColors.Transparent);
        canvas.DrawImage(image, (width - image.Width) / 2f, 0, SKSamplingOptions.Default);
        canvas.DrawText(label, width / 2f, image.Height + LabelPadding - skFont.Metrics.Ascent, SKTextAlign.Center, skFont, paint);

        using var labelledImage = surface.Snapshot();
        using var png = labelledImage.Encode(SKEncodedImageFormat.Png, 100);
        return Convert.ToBase64String(png.ToArray());
    }

    /// <summary>
    /// The installed typeface for the font face: the family itself, or what the system's font matching
    /// offers for it (such as a metric-compatible font), or else the default typeface.
    /// </summary>
    private static SKTypeface MatchTypeface(EmbeddedFontFace font)
    {
        return SKFontManager.Default.MatchFamily(font.ToString()) ?? SKTypeface.CreateDefault();
    }
}
