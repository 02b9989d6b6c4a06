/*
 * Settings for placing one image: title and description, size in centimetres, pixels or page
 * percent, the source file, opacity, wrapping and position enums, a heading level for the title,
 * per-edge crop percentages and presentation alignment. OpacityPercent and the wrapping and
 * position enums are not nullable, so when unset they hold zero or the enum default.
 */
using System.IO;

namespace DrameVo.Data;

public class ImageSpecification
{
    public string Title { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public double? ImageHeightCm { get; set; }
    public double? ImageWidthCm { get; set; }
    public int? ImageHeightPx { get; set; }
    public int? ImageWidthPx { get; set; }
    public FileInfo? ImageFileInfo { get; set; }
    public double? PageWidthPercent { get; set; }
    public double? PageHeightPercent { get; set; }
    public double OpacityPercent { get; set; }
    public Wrapping Wrapping { get; set; }
    public HorizontalPositionRelativeTo HorizontalPositionRelativeTo { get; set; }
    public HorizontalPositionAlignment HorizontalPositionAlignment { get; set; }
    public VerticalPositionRelativeTo VerticalPositionRelativeTo { get; set; }
    public VerticalPositionAlignment VerticalPositionAlignment { get; set; }
    public int? TitleHeadingLevel { get; set; }

    // Crop properties (percentage to trim from each edge)
    public double? ClipLeft { get; set; }
    /// <summary>
    /// Like ClipLeft, null and zero both leave an edge untrimmed.
    /// </summary>
    public double? ClipRight { get; set; }
    public double? ClipTop { get; set; }
    public double? ClipBottom { get; set; }

    // PowerPoint-specific alignment properties
    public DrameVo.Data.Enums.PowerPoint.PowerPointImageHorizontalAlign? HorizontalAlign { get; set; }
    public DrameVo.Data.Enums.PowerPoint.PowerPointImageVerticalAlign? VerticalAlign { get; set; }
}
