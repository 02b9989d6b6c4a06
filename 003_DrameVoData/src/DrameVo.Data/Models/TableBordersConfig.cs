using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data;

// TableBordersConfig inherits from BordersConfig so that it can declare the bounding box
//    around the table by reusing the inherited border properties, to which it can add the INSIDE
//    HORIZONTAL and INSIDE VERTICAL properties
public class TableBordersConfig : BordersConfig
{
    public BorderConfig? InsideHorizontalBorder { get; set; }
    public BorderConfig? InsideVerticalBorder { get; set; }
}

// CellBordersConfig inherits from BordersConfig because that is all it needs - the top, left,
//    bottom, and right borders of the cell
public class CellBordersConfig : BordersConfig;

public abstract class BordersConfig
{
    public BorderConfig? TopBorder { get; set; }
    public BorderConfig? LeftBorder { get; set; }
    public BorderConfig? BottomBorder { get; set; }
    public BorderConfig? RightBorder { get; set; }
}

public class BorderConfig
{
    /// <summary>
    /// Defaults to the Word "auto" colour value rather than an RGB string.
    /// </summary>
    public string Colour { get; set; } = "auto";
    public float Size { get; set; } = 4f;
    /// <summary>
    /// Size is in eighths of a point: the default 4 gives 0.5 points, and 8 gives 1 point.
    /// </summary>
    public float SizePoints => Size / 8f;
    public BorderValues? BorderStyle { get; set; }
}
