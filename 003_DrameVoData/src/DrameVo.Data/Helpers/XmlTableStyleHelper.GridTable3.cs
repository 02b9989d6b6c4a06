/*
 * Builds the Word table style "Grid Table 3", or one of its six accent variants, as an Open XML
 * Style element that can be added to a document's styles part. One theme color picks the style id,
 * the display name, a border color and a band fill color. A single object expression then builds
 * the whole style from these values. The method keeps no state, so each call returns a new element
 * tree, and it returns null for any theme color outside Text1 and Accent1 through Accent6.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers;

public static partial class XmlTableStyleHelper
{
    /// <summary>
    /// Returns null instead of throwing when the theme color has no variant here (for example
    /// Background1 or Hyperlink), so any caller must check the result before adding it to a styles
    /// part.
    /// </summary>
    private static Style? GetTableStyleGridTable3(ThemeColorValues themeColor)
    {
        // Declared as StringValue so the hex literals below convert implicitly and can be placed
        // straight into the Color and Fill attributes; the id and name stay plain strings.
        StringValue borderColor;
        StringValue bandFillColor;
        string styleId;
        string styleName;
        // The if/else chain assigns all four locals on every path that does not return, which the
        // compiler requires before they are used in the final expression.
        if (themeColor == ThemeColorValues.Text1)
        {
            // Text1 gets the base id and name with no accent suffix, so it yields the plain
            // "GridTable3" style rather than a seventh accent variant.
            styleId = "GridTable3";
            styleName = "Grid Table 3";
            borderColor = "666666";
            bandFillColor = "CCCCCC";
        }
        else if (themeColor == ThemeColorValues.Accent1)
        {
            // Accent ids follow the pattern "GridTable3-AccentN" and names "Grid Table 3 Accent
            // N", so each theme color yields its own style id that does not collide with the
            // others in one styles part.
            styleId = "GridTable3-Accent1";
            styleName = "Grid Table 3 Accent 1";
            borderColor = "8EAADB";
            bandFillColor = "D9E2F3";
        }
        else if (themeColor == ThemeColorValues.Accent2)
        {
            styleId = "GridTable3-Accent2";
            styleName = "Grid Table 3 Accent 2";
            borderColor = "F4B083";
            bandFillColor = "FBE4D5";
        }
        else if (themeColor == ThemeColorValues.Accent3)
        {
            styleId = "GridTable3-Accent3";
            styleName = "Grid Table 3 Accent 3";
            borderColor = "C9C9C9";
            bandFillColor = "EDEDED";
        }
        else if (themeColor == ThemeColorValues.Accent4)
        {
            styleId = "GridTable3-Accent4";
            styleName = "Grid Table 3 Accent 4";
            borderColor = "FFD966";
            bandFillColor = "FFF2CC";
        }
        else if (themeColor == ThemeColorValues.Accent5)
        {
            styleId = "GridTable3-Accent5";
            styleName = "Grid Table 3 Accent 5";
            borderColor = "9CC2E5";
            bandFillColor = "DEEAF6";
        }
        else
        {
            // This last branch catches every value not matched above; only Accent6 gets through,
            // and all other theme colors end the method here with null.
            if (themeColor != ThemeColorValues.Accent6) return null;
            styleId = "GridTable3-Accent6";
            styleName = "Grid Table 3 Accent 6";
            borderColor = "FFD966";
            bandFillColor = "FFF2CC";
        }
        return new Style(new StyleName { Val = styleName }, new BasedOn { Val = "TableNormal" }, new UIPriority { Val = 48 }, new Rsid { Val = "00740E1E" }, new StyleParagraphProperties(new SpacingBetweenLines { After = "0", Line = "240", LineRule = LineSpacingRuleValues.Auto }), new StyleTableProperties(new TableStyleRowBandSize { Val = 1 }, new TableStyleColumnBandSize { Val = 1 }, new TableBorders(new TopBorder { Val = BorderValues.Single, Color = borderColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }, new LeftBorder { Val = BorderValues.Single, Color = borderColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }, new BottomBorder { Val = BorderValues.Single, Color = borderColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }, new RightBorder { Val = BorderValues.Single, Color = borderColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }, new InsideHorizontalBorder { Val = BorderValues.Single, Color = borderColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }, new InsideVerticalBorder { Val = BorderValues.Single, Color = borderColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U })), new TableStyleProperties(new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()), new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.Nil }, new LeftBorder { Val = BorderValues.Nil }, new RightBorder { Val = BorderValues.Nil }, new InsideHorizontalBorder { Val = BorderValues.Nil }, new InsideVerticalBorder { Val = BorderValues.Nil }), new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = ThemeColorValues.Background1 })) { Type = TableStyleOverrideValues.FirstRow }, new TableStyleProperties(new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()), new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new LeftBorder { Val = BorderValues.Nil }, new BottomBorder { Val = BorderValues.Nil }, new RightBorder { Val = BorderValues.Nil }, new InsideHorizontalBorder { Val = BorderValues.Nil }, new InsideVerticalBorder { Val = BorderValues.Nil }), new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = ThemeColorValues.Background1 })) { Type = TableStyleOverrideValues.LastRow }, new TableStyleProperties(new StyleParagraphProperties(new Justification { Val = JustificationValues.Right }), new RunPropertiesBaseStyle(new Italic(), new ItalicComplexScript()), new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.Nil }, new LeftBorder { Val = BorderValues.Nil }, new BottomBorder { Val = BorderValues.Nil }, new InsideHorizontalBorder { Val = BorderValues.Nil }, new InsideVerticalBorder { Val = BorderValues.Nil }), new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = ThemeColorValues.Background1 })) { Type = TableStyleOverrideValues.FirstColumn }, new TableStyleProperties(new RunPropertiesBaseStyle(new Italic(), new ItalicComplexScript()), new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.Nil }, new BottomBorder { Val = BorderValues.Nil }, new RightBorder { Val = BorderValues.Nil }, new InsideHorizontalBorder { Val = BorderValues.Nil }, new InsideVerticalBorder { Val = BorderValues.Nil }), new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = ThemeColorValues.Background1 })) { Type = TableStyleOverrideValues.LastColumn }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = bandFillColor, ThemeFill = themeColor, ThemeFillTint = "33" })) { Type = TableStyleOverrideValues.Band1Vertical }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = bandFillColor, ThemeFill = themeColor, ThemeFillTint = "33" })) { Type = TableStyleOverrideValues.Band1Horizontal }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new BottomBorder { Val = BorderValues.Single, Color = borderColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }))) { Type = TableStyleOverrideValues.NorthEastCell }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new BottomBorder { Val = BorderValues.Single, Color = borderColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }))) { Type = TableStyleOverrideValues.NorthWestCell }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.Single, Color = borderColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }))) { Type = TableStyleOverrideValues.SouthEastCell }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.Single, Color = borderColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }))) { Type = TableStyleOverrideValues.SouthWestCell }) { Type = StyleValues.Table, StyleId = styleId };
    }
}
