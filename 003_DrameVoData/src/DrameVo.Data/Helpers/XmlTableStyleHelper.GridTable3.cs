using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers;

public static partial class XmlTableStyleHelper
{
    private static Style? GetTableStyleGridTable3(ThemeColorValues themeColor)
    {
        StringValue fillColor;
        StringValue fillColor2;
        string stringValue;
        string stringValue2;
        if (themeColor == ThemeColorValues.Text1)
        {
            stringValue = "GridTable3";
            stringValue2 = "Grid Table 3";
            fillColor = "666666";
            fillColor2 = "CCCCCC";
        }
        else if (themeColor == ThemeColorValues.Accent1)
        {
            stringValue = "GridTable3-Accent1";
            stringValue2 = "Grid Table 3 Accent 1";
            fillColor = "8EAADB";
            fillColor2 = "D9E2F3";
        }
        else if (themeColor == ThemeColorValues.Accent2)
        {
            stringValue = "GridTable3-Accent2";
            stringValue2 = "Grid Table 3 Accent 2";
            fillColor = "F4B083";
            fillColor2 = "FBE4D5";
        }
        else if (themeColor == ThemeColorValues.Accent3)
        {
            stringValue = "GridTable3-Accent3";
            stringValue2 = "Grid Table 3 Accent 3";
            fillColor = "C9C9C9";
            fillColor2 = "EDEDED";
        }
        else if (themeColor == ThemeColorValues.Accent4)
        {
            stringValue = "GridTable3-Accent4";
            stringValue2 = "Grid Table 3 Accent 4";
            fillColor = "FFD966";
            fillColor2 = "FFF2CC";
        }
        else if (themeColor == ThemeColorValues.Accent5)
        {
            stringValue = "GridTable3-Accent5";
            stringValue2 = "Grid Table 3 Accent 5";
            fillColor = "9CC2E5";
            fillColor2 = "DEEAF6";
        }
        else
        {
            if (themeColor != ThemeColorValues.Accent6) return null;
            stringValue = "GridTable3-Accent6";
            stringValue2 = "Grid Table 3 Accent 6";
            fillColor = "FFD966";
            fillColor2 = "FFF2CC";
        }
        var style = new Style(new StyleName { Val = stringValue2 }, new BasedOn { Val = "TableNormal" }, new UIPriority { Val = 48 }, new Rsid { Val = "00740E1E" }, new StyleParagraphProperties(new SpacingBetweenLines { After = "0", Line = "240", LineRule = LineSpacingRuleValues.Auto }), new StyleTableProperties(new TableStyleRowBandSize { Val = 1 }, new TableStyleColumnBandSize { Val = 1 }, new TableBorders(new TopBorder { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }, new LeftBorder { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }, new BottomBorder { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }, new RightBorder { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }, new InsideHorizontalBorder { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }, new InsideVerticalBorder { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U })), new TableStyleProperties(new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()), new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.Nil }, new LeftBorder { Val = BorderValues.Nil }, new RightBorder { Val = BorderValues.Nil }, new InsideHorizontalBorder { Val = BorderValues.Nil }, new InsideVerticalBorder { Val = BorderValues.Nil }), new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = ThemeColorValues.Background1 })) { Type = TableStyleOverrideValues.FirstRow }, new TableStyleProperties(new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()), new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new LeftBorder { Val = BorderValues.Nil }, new BottomBorder { Val = BorderValues.Nil }, new RightBorder { Val = BorderValues.Nil }, new InsideHorizontalBorder { Val = BorderValues.Nil }, new InsideVerticalBorder { Val = BorderValues.Nil }), new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = ThemeColorValues.Background1 })) { Type = TableStyleOverrideValues.LastRow }, new TableStyleProperties(new StyleParagraphProperties(new Justification { Val = JustificationValues.Right }), new RunPropertiesBaseStyle(new Italic(), new ItalicComplexScript()), new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.Nil }, new LeftBorder { Val = BorderValues.Nil }, new BottomBorder { Val = BorderValues.Nil }, new InsideHorizontalBorder { Val = BorderValues.Nil }, new InsideVerticalBorder { Val = BorderValues.Nil }), new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = ThemeColorValues.Background1 })) { Type = TableStyleOverrideValues.FirstColumn }, new TableStyleProperties(new RunPropertiesBaseStyle(new Italic(), new ItalicComplexScript()), new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.Nil }, new BottomBorder { Val = BorderValues.Nil }, new RightBorder { Val = BorderValues.Nil }, new InsideHorizontalBorder { Val = BorderValues.Nil }, new InsideVerticalBorder { Val = BorderValues.Nil }), new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = ThemeColorValues.Background1 })) { Type = TableStyleOverrideValues.LastColumn }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = fillColor2, ThemeFill = themeColor, ThemeFillTint = "33" })) { Type = TableStyleOverrideValues.Band1Vertical }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new Shading { Val = ShadingPatternValues.Clear, Color = "auto", Fill = fillColor2, ThemeFill = themeColor, ThemeFillTint = "33" })) { Type = TableStyleOverrideValues.Band1Horizontal }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new BottomBorder { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }))) { Type = TableStyleOverrideValues.NorthEastCell }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new BottomBorder { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }))) { Type = TableStyleOverrideValues.NorthWestCell }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }))) { Type = TableStyleOverrideValues.SouthEastCell }, new TableStyleProperties(new TableStyleConditionalFormattingTableProperties(), new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U }))) { Type = TableStyleOverrideValues.SouthWestCell }) { Type = StyleValues.Table, StyleId = stringValue };
        return style;
    }
}
