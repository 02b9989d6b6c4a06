/*
 * Holds optional formatting settings for presentation shapes: cropping, fill and pattern fill,
 * outline, font, size, position, rotation, alignment, picture source and a hyperlink with its
 * screen tip. Most members are nullable, so a spec can set only some of them. PositionRelativeTo,
 * Scope, PictureFitType and RemoveTextHighlight are not nullable and always carry a value. Ids
 * starts as an empty list.
 */
using System.Collections.Generic;
using System.Drawing;
using DocumentFormat.OpenXml.Drawing;
using DrameVo.Data.Enums.PowerPoint;
using Color = System.Drawing.Color;

namespace DrameVo.Data;

public class FormatShapeSpec
{
    /// <summary>
    /// The clip values feed IsClipped, which is true when any of them is above zero. Null, zero and
    /// negative values all count as unclipped, so ClipTop = 0 with ClipLeft = 5 still gives true.
    /// </summary>
    public double? ClipBottom { get; set; }
    public double? ClipLeft { get; set; }
    public double? ClipRight { get; set; }
    public double? ClipTop { get; set; }
    /// <summary>
    /// All Color members are System.Drawing.Color, chosen through the using alias.
    /// </summary>
    public Color? FillColor { get; set; }
    public Color? FontColor { get; set; }
    public double? FontSizePts { get; set; }
    public double? HeightCm { get; set; }
    public PowerPointImageHorizontalAlign? HorizontalAlign { get; set; }
    public List<string> Ids { get; set; } = new();
    /// <summary>
    /// The offsets are whole percentages, while the clip values above are doubles.
    /// </summary>
    public int? OffsetBottomPercent { get; set; }
    public int? OffsetLeftPercent { get; set; }
    public int? OffsetRightPercent { get; set; }
    public int? OffsetTopPercent { get; set; }
    public Color? OutlineColor { get; set; }
    public PowerPointOutlineType? OutlineType { get; set; }
    public double? OutlineWidthPts { get; set; }
    public Color? PatternFillBackgroundColor { get; set; }
    public Color? PatternFillForegroundColor { get; set; }
    public string? PictureFilename { get; set; }
    public double? PictureTransparencyPercent { get; set; }
    public PowerPointRelativePositionType PositionRelativeTo { get; set; }
    public int? RotationDegrees { get; set; }
    public PowerPointScopeType Scope { get; set; }
    public ShapeTypeValues? ShapeType { get; set; }
    public PowerPointImageVerticalAlign? VerticalAlign { get; set; }
    public double? WidthCm { get; set; }
    public double? XAxisPositionCm { get; set; }
    public double? YAxisPositionCm { get; set; }
    public PowerPointOutlineDashType? OutlineDashType { get; set; }
    public PresetPatternValues? PatternType { get; set; }
    /// <summary>
    /// A picture can be given as raw bytes here, as PictureFilename, or through PictureVariable.
    /// </summary>
    public byte[]? PictureBytes { get; set; }
    public PowerPointFillType? ShapeFillType { get; set; }
    public PowerPointFillType? TextFillType { get; set; }
    public ShapePictureFitType PictureFitType { get; set; }
    public bool RemoveTextHighlight { get; set; }
    public string? Website { get; set; }
    public string? ScreenTip { get; set; }
    public string? PictureVariable { get; set; }

    // Helper property to check if the shape is clipped
    public bool IsClipped =>
        ClipBottom is > 0 || ClipLeft is > 0 || ClipRight is > 0 || ClipTop is > 0;
}
