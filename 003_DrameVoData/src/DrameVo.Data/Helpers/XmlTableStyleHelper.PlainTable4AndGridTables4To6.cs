/*
 * Builds Word table style definitions as Open XML Style elements: Plain Table 4, plus Grid Table
 * 4, Grid Table 5 Dark and Grid Table 6 Colorful, each of which takes a theme color. For the three
 * grid styles, the theme color picks a style id, a display name and a set of hex color values.
 * Text1 and Accent1 through Accent6 are handled, and any other color returns null. Each builder
 * sets the whole-table properties in the Style initializer. It then appends conditional overrides
 * for the first and last row, the first and last column, and odd bands. Every call returns a new
 * element tree, so nothing is shared between calls.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers;

public static partial class XmlTableStyleHelper
{
    /// <summary>
    /// Plain Table 4 has no theme parameter, so it always returns a style with the fixed id
    /// "PlainTable4" and never null. It defines no borders; it makes text bold in the four edge
    /// regions and shades odd row and column bands.
    /// </summary>
    private static Style GetTableStylePlainTable4()
    {
        // BasedOn TableNormal makes this style inherit anything it does not set. Under the Auto
        // line rule, Line is in 240ths of a line, so 240 means single spacing, and After 0 removes
        // the gap after each paragraph in a cell. Row and column band sizes of 1 make banding
        // alternate every single row and column.
        Style style = new Style()
        {
            Type = StyleValues.Table,
            StyleId = "PlainTable4",

            StyleName = new StyleName() { Val = "Plain Table 4" },
            BasedOn = new BasedOn() { Val = "TableNormal" },
            UIPriority = new UIPriority() { Val = 44 },
            Rsid = new Rsid() { Val = "00740E1E" },

            StyleParagraphProperties = new StyleParagraphProperties(new SpacingBetweenLines()
            {
                After = "0",
                Line = "240",
                LineRule = LineSpacingRuleValues.Auto
            }),

            StyleTableProperties = new StyleTableProperties(
                new TableStyleRowBandSize() { Val = 1 },
                new TableStyleColumnBandSize() { Val = 1 })
        };

        // The overrides are appended after the initializer so they follow the style's other
        // children, the order the schema uses for tblStylePr elements. Each override's Type names
        // the region it formats, and Word applies a region only when the table's look settings
        // enable it. Only Band1 is styled, so even bands keep the base appearance. Fill carries
        // the literal color, while ThemeFill and ThemeFillShade tie the shading to the document
        // theme.
        style.Append(
            // firstRow
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript())){ Type = TableStyleOverrideValues.FirstRow },

            // lastRow
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript())){ Type = TableStyleOverrideValues.LastRow },

            // firstCol
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript())){ Type = TableStyleOverrideValues.FirstColumn },

            // lastCol
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript())){ Type = TableStyleOverrideValues.LastColumn },

            // band1Vert
            new TableStyleProperties(
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(new Shading
                    {
                        Val = ShadingPatternValues.Clear,
                        Color = "auto",
                        Fill = "F2F2F2",
                        ThemeFill = ThemeColorValues.Background1,
                        ThemeFillShade = "F2"
                    })){ Type = TableStyleOverrideValues.Band1Vertical },

            // band1Horz
            new TableStyleProperties(
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(new Shading
                    {
                        Val = ShadingPatternValues.Clear,
                        Color = "auto",
                        Fill = "F2F2F2",
                        ThemeFill = ThemeColorValues.Background1,
                        ThemeFillShade = "F2"
                    })){ Type = TableStyleOverrideValues.Band1Horizontal });

        // The element has no parent yet. Open XML SDK elements can have only one parent, so a
        // caller that needs the style in two documents must call this again or clone the result.
        return style;
    }

    /// <summary>
    /// Builds the style for Grid Table 4, or returns null for an unsupported theme color. Three hex
    /// colors are chosen for each theme color. The full accent fills and borders the header row,
    /// accentTint draws the table grid lines, and accentTintLight shades the odd bands.
    /// </summary>
    private static Style? GetTableStyleGridTable4(ThemeColorValues themeColor)
    {
        // StringValue lets each picked color be assigned directly to the Color and Fill attributes
        // below, since a string literal converts to it implicitly.
        StringValue accent;
        StringValue accentTint;
        StringValue accentTintLight;
        string id, name;

        // Each branch sets id, name and colors together, so a new color must get all five values.
        // Text1 gives an id with no suffix ("GridTable4"), and each accent adds one. For example,
        // Accent2 gives id "GridTable4-Accent2", name "Grid Table 4 Accent 2", and fills "ED7D31",
        // "F4B083" and "FBE4D5".
        if (themeColor == ThemeColorValues.Text1)
        {
            id = "GridTable4";
            name = "Grid Table 4";

            accent = "000000";
            accentTint = "666666";
            accentTintLight = "CCCCCC";
        }
        else if (themeColor == ThemeColorValues.Accent1)
        {
            id = "GridTable4-Accent1";
            name = "Grid Table 4 Accent 1";

            accent = "4472C4";
            accentTint = "8EAADB";
            accentTintLight = "D9E2F3";
        }
        else if (themeColor == ThemeColorValues.Accent2)
        {
            id = "GridTable4-Accent2";
            name = "Grid Table 4 Accent 2";

            accent = "ED7D31";
            accentTint = "F4B083";
            accentTintLight = "FBE4D5";
        }
        else if (themeColor == ThemeColorValues.Accent3)
        {
            id = "GridTable4-Accent3";
            name = "Grid Table 4 Accent 3";

            accent = "A5A5A5";
            accentTint = "C9C9C9";
            accentTintLight = "EDEDED";
        }
        else if (themeColor == ThemeColorValues.Accent4)
        {
            id = "GridTable4-Accent4";
            name = "Grid Table 4 Accent 4";

            accent = "FFC000";
            accentTint = "FFD966";
            accentTintLight = "FFF2CC";
        }
        else if (themeColor == ThemeColorValues.Accent5)
        {
            id = "GridTable4-Accent5";
            name = "Grid Table 4 Accent 5";

            accent = "5B9BD5";
            accentTint = "9CC2E5";
            accentTintLight = "DEEAF6";
        }
        else if (themeColor == ThemeColorValues.Accent6)
        {
            id = "GridTable4-Accent6";
            name = "Grid Table 4 Accent 6";

            accent = "70AD47";
            accentTint = "A8D08D";
            accentTintLight = "E2EFD9";
        }
        else
        {
            // Any other theme color, such as Background1, yields null instead of an exception, so
            // callers must check the result before using it.
            return null;
        }

        // UIPriority 49 orders this style among the others in Word's style gallery. All six table
        // borders are single lines. Border Size is in eighths of a point, so 4 gives a 0.5 pt
        // line. Color holds the literal tint, while ThemeColor with ThemeTint "99" lets a
        // theme-aware reader work the same tint out from the theme.
        Style style = new Style()
        {
            Type = StyleValues.Table,
            StyleId = id,

            StyleName = new StyleName() { Val = name },
            BasedOn = new BasedOn() { Val = "TableNormal" },
            UIPriority = new UIPriority() { Val = 49 },
            Rsid = new Rsid() { Val = "00740E1E" },

            StyleParagraphProperties = new StyleParagraphProperties(new SpacingBetweenLines()
            {
                After = "0",
                Line = "240",
                LineRule = LineSpacingRuleValues.Auto
            }),

            StyleTableProperties = new StyleTableProperties(
                new TableStyleRowBandSize() { Val = 1 },
                new TableStyleColumnBandSize() { Val = 1 },
                new TableBorders(
                    new TopBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U },
                    new LeftBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U },
                    new BottomBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U },
                    new RightBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U },
                    new InsideHorizontalBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U },
                    new InsideVerticalBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }))
        };

        // The header row gets bold white text on a full accent fill and accent outer cell borders.
        // Its inside borders are set to Nil, which removes, within the header, the grid lines the
        // table borders would otherwise draw. The last row is bold with a double top border. The
        // first and last columns are only bold. Odd bands get the light fill with ThemeFillTint
        // "33".
        style.Append(
            // firstRow
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript(), new Color { Val = "FFFFFF", ThemeColor = ThemeColorValues.Background1 }),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new TopBorder { Val = BorderValues.Single, Color = accent, ThemeColor = themeColor, Size = 4U, Space = 0U },
                            new LeftBorder { Val = BorderValues.Single, Color = accent, ThemeColor = themeColor, Size = 4U, Space = 0U },
                            new BottomBorder { Val = BorderValues.Single, Color = accent, ThemeColor = themeColor, Size = 4U, Space = 0U },
                            new RightBorder { Val = BorderValues.Single, Color = accent, ThemeColor = themeColor, Size = 4U, Space = 0U },
                            new InsideHorizontalBorder { Val = BorderValues.Nil },
                            new InsideVerticalBorder { Val = BorderValues.Nil }),
                        new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accent, ThemeFill = themeColor })){ Type = TableStyleOverrideValues.FirstRow },

            // lastRow
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder
                    {
                        Val = BorderValues.Double,
                        Color = accent,
                        ThemeColor = themeColor,
                        Size = 4U,
                        Space = 0U
                    }))){ Type = TableStyleOverrideValues.LastRow },

            // firstCol
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript())){ Type = TableStyleOverrideValues.FirstColumn },

            // lastCol
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript())){ Type = TableStyleOverrideValues.LastColumn },

            // band1Vert
            new TableStyleProperties(
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accentTintLight, ThemeFill = themeColor, ThemeFillTint = "33" })){ Type = TableStyleOverrideValues.Band1Vertical },

            // band1Horz
            new TableStyleProperties(
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accentTintLight, ThemeFill = themeColor, ThemeFillTint = "33" })){ Type = TableStyleOverrideValues.Band1Horizontal });

        // Like every builder here, this returns a new tree on each call, so the caller owns it and
        // may attach it to a styles part.
        return style;
    }

    /// <summary>
    /// Builds Grid Table 5 Dark, or null for an unsupported theme color. It uses the same dispatch
    /// as Grid Table 4, but with "GridTable5Dark" ids, UIPriority 50, and a different accentTint
    /// for each color. For Accent1, for example, the band color is "B4C6E7" here, against "8EAADB"
    /// for the grid lines in Grid Table 4.
    /// </summary>
    private static Style? GetTableStyleGridTable5(ThemeColorValues themeColor)
    {
        // As in Grid Table 4, accent is the strong fill, while here accentTint shades the bands
        // and accentTintLight is the base fill of every cell.
        StringValue accent;
        StringValue accentTint;
        StringValue accentTintLight;
        string id, name;

        // Text1 maps to the unsuffixed id "GridTable5Dark", and each accent adds a "-AccentN"
        // suffix. Text1's colors are "000000", "999999" and "CCCCCC".
        if (themeColor == ThemeColorValues.Text1)
        {
            id = "GridTable5Dark";
            name = "Grid Table 5 Dark";

            accent = "000000";
            accentTint = "999999";
            accentTintLight = "CCCCCC";
        }
        else if (themeColor == ThemeColorValues.Accent1)
        {
            id = "GridTable5Dark-Accent1";
            name = "Grid Table 5 Dark Accent 1";

            accent = "4472C4";
            accentTint = "B4C6E7";
            accentTintLight = "D9E2F3";
        }
        else if (themeColor == ThemeColorValues.Accent2)
        {
            id = "GridTable5Dark-Accent2";
            name = "Grid Table 5 Dark Accent 2";

            accent = "ED7D31";
            accentTint = "F7CAAC";
            accentTintLight = "FBE4D5";
        }
        else if (themeColor == ThemeColorValues.Accent3)
        {
            id = "GridTable5Dark-Accent3";
            name = "Grid Table 5 Dark Accent 3";

            accent = "A5A5A5";
            accentTint = "DBDBDB";
            accentTintLight = "EDEDED";
        }
        else if (themeColor == ThemeColorValues.Accent4)
        {
            id = "GridTable5Dark-Accent4";
            name = "Grid Table 5 Dark Accent 4";

            accent = "FFC000";
            accentTint = "FFE599";
            accentTintLight = "FFF2CC";
        }
        else if (themeColor == ThemeColorValues.Accent5)
        {
            id = "GridTable5Dark-Accent5";
            name = "Grid Table 5 Dark Accent 5";

            accent = "5B9BD5";
            accentTint = "BDD6EE";
            accentTintLight = "DEEAF6";
        }
        else if (themeColor == ThemeColorValues.Accent6)
        {
            id = "GridTable5Dark-Accent6";
            name = "Grid Table 5 Dark Accent 6";

            accent = "70AD47";
            accentTint = "C5E0B3";
            accentTintLight = "E2EFD9";
        }
        else
        {
            // Any theme color other than Text1 or Accent1 to Accent6 returns null here too, with
            // no exception.
            return null;
        }

        // Unlike Grid Table 4, every table border is white, tied to Background1, so cells are
        // split by white lines and not by accent-colored ones. StyleTableCellProperties gives
        // every cell a base fill of accentTintLight at ThemeFillTint "33". As a result, rows and
        // columns outside any band are also shaded, not left blank.
        Style style = new Style()
        {
            Type = StyleValues.Table,
            StyleId = id,

            StyleName = new StyleName() { Val = name },
            BasedOn = new BasedOn() { Val = "TableNormal" },
            UIPriority = new UIPriority() { Val = 50 },
            Rsid = new Rsid() { Val = "00740E1E" },

            StyleParagraphProperties = new StyleParagraphProperties(new SpacingBetweenLines()
            {
                After = "0",
                Line = "240",
                LineRule = LineSpacingRuleValues.Auto
            }),

            StyleTableProperties = new StyleTableProperties(
                new TableStyleRowBandSize() { Val = 1 },
                new TableStyleColumnBandSize() { Val = 1 },
                new TableBorders(
                    new TopBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                    new LeftBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                    new BottomBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                    new RightBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                    new InsideHorizontalBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                    new InsideVerticalBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U })),

            StyleTableCellProperties = new StyleTableCellProperties(
                new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accentTintLight, ThemeFill = themeColor, ThemeFillTint = "33" })
        };

        // All four edge regions get bold white text on the full accent fill with white cell
        // borders. Their inside borders are Nil, so each region reads as one solid block. The two
        // band overrides replace the base cell fill with accentTint at ThemeFillTint "66", which
        // sets odd bands apart from the cells that keep the base fill.
        style.Append(
            // firstRow
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript(), new Color { Val = "FFFFFF", ThemeColor = ThemeColorValues.Background1 }),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new TopBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new LeftBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new RightBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new InsideHorizontalBorder { Val = BorderValues.Nil },
                            new InsideVerticalBorder { Val = BorderValues.Nil }),
                        new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accent, ThemeFill = themeColor })){ Type = TableStyleOverrideValues.FirstRow },

            // lastRow
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript(), new Color { Val = "FFFFFF", ThemeColor = ThemeColorValues.Background1 }),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new TopBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new LeftBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new BottomBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new RightBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new InsideHorizontalBorder { Val = BorderValues.Nil },
                            new InsideVerticalBorder { Val = BorderValues.Nil }),
                        new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accent, ThemeFill = themeColor })){ Type = TableStyleOverrideValues.LastRow },

            // firstCol
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript(), new Color { Val = "FFFFFF", ThemeColor = ThemeColorValues.Background1 }),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new TopBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new LeftBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new BottomBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new InsideVerticalBorder { Val = BorderValues.Nil }),
                        new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accent, ThemeFill = themeColor })){ Type = TableStyleOverrideValues.FirstColumn },

            // lastCol
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript(), new Color { Val = "FFFFFF", ThemeColor = ThemeColorValues.Background1 }),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new TopBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new BottomBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new RightBorder { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                            new InsideVerticalBorder { Val = BorderValues.Nil }),
                        new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accent, ThemeFill = themeColor })){ Type = TableStyleOverrideValues.LastColumn },

            // band1Vert
            new TableStyleProperties(
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accentTint, ThemeFill = themeColor, ThemeFillTint = "66" })){ Type = TableStyleOverrideValues.Band1Vertical },

            // band1Horz
            new TableStyleProperties(
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accentTint, ThemeFill = themeColor, ThemeFillTint = "66" })){ Type = TableStyleOverrideValues.Band1Horizontal });

        // Returns a new, unparented Style. Callers may need to check for null first, since
        // unsupported colors return early above.
        return style;
    }

    /// <summary>
    /// Builds Grid Table 6 Colorful, or null for an unsupported theme color. No cell gets a full
    /// accent fill. A darker shade of the theme color is used for all text instead, and the grid
    /// lines and band fills match Grid Table 4's values.
    /// </summary>
    private static Style? GetTableStyleGridTable6(ThemeColorValues themeColor)
    {
        // accentShade takes the place of accent: it colors text, not fills. The other two values
        // are the same hex strings Grid Table 4 uses for each theme color.
        StringValue accentShade;
        StringValue accentTint;
        StringValue accentTintLight;
        string id, name;

        // Text1 maps to "GridTable6Colorful" with a black text shade, and each accent adds a
        // suffix and its own darker shade. For Accent1, for example, that is "2F5496".
        if (themeColor == ThemeColorValues.Text1)
        {
            id = "GridTable6Colorful";
            name = "Grid Table 6 Colorful";

            accentShade = "000000";
            accentTint = "666666";
            accentTintLight = "CCCCCC";
        }
        else if (themeColor == ThemeColorValues.Accent1)
        {
            id = "GridTable6Colorful-Accent1";
            name = "Grid Table 6 Colorful Accent 1";

            accentShade = "2F5496";
            accentTint = "8EAADB";
            accentTintLight = "D9E2F3";
        }
        else if (themeColor == ThemeColorValues.Accent2)
        {
            id = "GridTable6Colorful-Accent2";
            name = "Grid Table 6 Colorful Accent 2";

            accentShade = "C45911";
            accentTint = "F4B083";
            accentTintLight = "FBE4D5";
        }
        else if (themeColor == ThemeColorValues.Accent3)
        {
            id = "GridTable6Colorful-Accent3";
            name = "Grid Table 6 Colorful Accent 3";

            accentShade = "7B7B7B";
            accentTint = "C9C9C9";
            accentTintLight = "EDEDED";
        }
        else if (themeColor == ThemeColorValues.Accent4)
        {
            id = "GridTable6Colorful-Accent4";
            name = "Grid Table 6 Colorful Accent 4";

            accentShade = "BF8F00";
            accentTint = "FFD966";
            accentTintLight = "FFF2CC";
        }
        else if (themeColor == ThemeColorValues.Accent5)
        {
            id = "GridTable6Colorful-Accent5";
            name = "Grid Table 6 Colorful Accent 5";

            accentShade = "2E74B5";
            accentTint = "9CC2E5";
            accentTintLight = "DEEAF6";
        }
        else if (themeColor == ThemeColorValues.Accent6)
        {
            id = "GridTable6Colorful-Accent6";
            name = "Grid Table 6 Colorful Accent 6";

            accentShade = "538135";
            accentTint = "A8D08D";
            accentTintLight = "E2EFD9";
        }
        else
        {
            // As with the other grid styles, unsupported theme colors return null, not an
            // exception.
            return null;
        }

        // StyleRunProperties colors all table text with accentShade, tied to the theme color
        // through ThemeShade "BF". UIPriority is 51. The six table borders match Grid Table 4:
        // single 0.5 pt lines in accentTint with ThemeTint "99".
        Style style = new Style()
        {
            Type = StyleValues.Table,
            StyleId = id,

            StyleName = new StyleName() { Val = name },
            BasedOn = new BasedOn() { Val = "TableNormal" },
            UIPriority = new UIPriority() { Val = 51 },
            Rsid = new Rsid() { Val = "00740E1E" },

            StyleParagraphProperties = new StyleParagraphProperties(new SpacingBetweenLines()
            {
                After = "0",
                Line = "240",
                LineRule = LineSpacingRuleValues.Auto
            }),

            StyleRunProperties = new StyleRunProperties(new Color { Val = accentShade, ThemeColor = themeColor, ThemeShade = "BF" }),

            StyleTableProperties = new StyleTableProperties(
                new TableStyleRowBandSize() { Val = 1 },
                new TableStyleColumnBandSize() { Val = 1 },
                new TableBorders(
                    new TopBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U },
                    new LeftBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U },
                    new BottomBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U },
                    new RightBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U },
                    new InsideHorizontalBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U },
                    new InsideVerticalBorder { Val = BorderValues.Single, Color = accentTint, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }))
        };

        // The header row is bold and is marked only by a bottom border of Size 12, which is 12
        // eighths, or 1.5 pt: three times the 0.5 pt grid lines. It gets no fill, so the header
        // text keeps the shaded run color. The last row gets a double top border, the edge columns
        // are bold, and odd bands get the light fill with ThemeFillTint "33".
        style.Append(
            // firstRow
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new BottomBorder
                    {
                        Val = BorderValues.Single,
                        Color = accentTint,
                        ThemeColor = themeColor,
                        ThemeTint = "99",
                        Size = 12U,
                        Space = 0U
                    }))){ Type = TableStyleOverrideValues.FirstRow },

            // lastRow
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder
                    {
                        Val = BorderValues.Double,
                        Color = accentTint,
                        ThemeColor = themeColor,
                        ThemeTint = "99",
                        Size = 4U,
                        Space = 0U
                    }))){ Type = TableStyleOverrideValues.LastRow },

            // firstCol
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript())){ Type = TableStyleOverrideValues.FirstColumn },

            // lastCol
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript())){ Type = TableStyleOverrideValues.LastColumn },

            // band1Vert
            new TableStyleProperties(
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accentTintLight, ThemeFill = themeColor, ThemeFillTint = "33" })){ Type = TableStyleOverrideValues.Band1Vertical },

            // band1Horz
            new TableStyleProperties(
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = accentTintLight, ThemeFill = themeColor, ThemeFillTint = "33" })){ Type = TableStyleOverrideValues.Band1Horizontal });

        // The returned tree is new and has no parent, so each call gives the caller its own copy
        // to place in a document.
        return style;
    }
}
