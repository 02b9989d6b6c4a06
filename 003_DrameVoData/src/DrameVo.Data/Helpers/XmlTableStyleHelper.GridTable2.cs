/*
 * Builds a Word table style element for the "Grid Table 2" look in one of seven theme colours, and
 * returns null for any other colour. GetTableStyleGridTable2 first picks a style id, a display
 * name and two hex colour strings from the theme colour. It then assembles a Style tree from base
 * paragraph and table properties, borders for the whole table, and six conditional overrides for
 * the first and last row, the first and last column, and odd column and row bands. The colour
 * strings feed the borders and band shading next to the theme colour itself, so those parts carry
 * both a literal colour and a theme reference. Every call creates a new element tree, and nothing
 * is kept between calls.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers
{
    public static partial class XmlTableStyleHelper
    {
        /// <summary>
        /// Takes a theme colour and returns a complete table Style ready to append to a styles
        /// part, or null when the colour is not Text1 or Accent1 to Accent6; callers must check for
        /// null before using the result.
        /// </summary>
        private static DocumentFormat.OpenXml.Wordprocessing.Style GetTableStyleGridTable2(
            DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues themeColor)
        {
            // Both colour strings are left unassigned here; every branch below sets all four
            // locals or returns first, which satisfies definite assignment. themeColorValue
            // becomes the literal Color on borders, and themeColorValueLight becomes the Fill of
            // the band shading.
            StringValue themeColorValue;
            StringValue themeColorValueLight;

            string styleId;
            string styleName;

            // The chain is tried in order. For example, Accent1 gives the id "GridTable2-Accent1",
            // border colour "8EAADB" and band fill "D9E2F3", and those strings then flow into
            // every border and band built below.
            if (themeColor == DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Text1)
            {
                styleId = "GridTable2";
                styleName = "Grid Table 2";

                themeColorValue = "666666";
                themeColorValueLight = "CCCCCC";
            }
            else if (themeColor == DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Accent1)
            {
                styleId = "GridTable2-Accent1";
                styleName = "Grid Table 2 Accent 1";

                themeColorValue = "8EAADB";
                themeColorValueLight = "D9E2F3";
            }
            else if (themeColor == DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Accent2)
            {
                styleId = "GridTable2-Accent2";
                styleName = "Grid Table 2 Accent 2";

                themeColorValue = "F4B083";
                themeColorValueLight = "FBE4D5";
            }
            else if (themeColor == DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Accent3)
            {
                styleId = "GridTable2-Accent3";
                styleName = "Grid Table 2 Accent 3";

                themeColorValue = "C9C9C9";
                themeColorValueLight = "EDEDED";
            }
            else if (themeColor == DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Accent4)
            {
                styleId = "GridTable2-Accent4";
                styleName = "Grid Table 2 Accent 4";

                themeColorValue = "FFD966";
                themeColorValueLight = "FFF2CC";
            }
            else if (themeColor == DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Accent5)
            {
                styleId = "GridTable2-Accent5";
                styleName = "Grid Table 2 Accent 5";

                themeColorValue = "9CC2E5";
                themeColorValueLight = "DEEAF6";
            }
            else if (themeColor == DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Accent6)
            {
                styleId = "GridTable2-Accent6";
                styleName = "Grid Table 2 Accent 6";

                themeColorValue = "A8D08D";
                themeColorValueLight = "E2EFD9";
            }
            else
            {
                // Any other theme colour, such as Background1 or Hyperlink, stops here before any
                // element is built.
                return null;
            }

            // GridTable2
            var style = new DocumentFormat.OpenXml.Wordprocessing.Style()
            {
                Type = StyleValues.Table,
                StyleId = styleId
            };

            var styleName1 = new StyleName() { Val = styleName };
            // Inheriting from TableNormal means any property not set in this style comes from that
            // base style.
            var basedOn1 = new BasedOn() { Val = "TableNormal" };
            // UIPriority sets where Word lists this style among the table styles.
            var uiPriority1 = new UIPriority() { Val = 47 };
            var rsid1 = new Rsid() { Val = "00740E1E" };

            var styleParagraphProperties1 = new StyleParagraphProperties();
            // With the Auto line rule, Line is measured in 240ths of a line, so 240 gives single
            // spacing, and After = "0" removes the space after each paragraph in the table.
            var spacingBetweenLines1 = new SpacingBetweenLines() { After = "0", Line = "240", LineRule = LineSpacingRuleValues.Auto };

            styleParagraphProperties1.Append(spacingBetweenLines1);

            var styleTableProperties1 = new StyleTableProperties();
            // A band size of 1 makes each row band and column band one row or one column wide, so
            // the banded shading further down alternates on every row and column.
            var tableStyleRowBandSize1 = new TableStyleRowBandSize() { Val = 1 };
            var tableStyleColumnBandSize1 = new TableStyleColumnBandSize() { Val = 1 };

            var tableBorders2 = new TableBorders();
            // Only the top, bottom and two inside borders are set, all thin (Size 2) and tinted
            // from the chosen theme colour. Left and right edges are not set here, so the table
            // has no side borders of its own.
            var topBorder1 = new TopBorder() { Val = BorderValues.Single, Color = themeColorValue, ThemeColor = themeColor, ThemeTint = "99", Size = 2, Space = 0U };
            var bottomBorder1 = new BottomBorder() { Val = BorderValues.Single, Color = themeColorValue, ThemeColor = themeColor, ThemeTint = "99", Size = 2, Space = 0U };
            var insideHorizontalBorder1 = new InsideHorizontalBorder() { Val = BorderValues.Single, Color = themeColorValue, ThemeColor = themeColor, ThemeTint = "99", Size = 2, Space = 0U };
            var insideVerticalBorder1 = new InsideVerticalBorder() { Val = BorderValues.Single, Color = themeColorValue, ThemeColor = themeColor, ThemeTint = "99", Size = 2, Space = 0U };

            tableBorders2.Append(topBorder1);
            tableBorders2.Append(bottomBorder1);
            tableBorders2.Append(insideHorizontalBorder1);
            tableBorders2.Append(insideVerticalBorder1);

            styleTableProperties1.Append(tableStyleRowBandSize1);
            styleTableProperties1.Append(tableStyleColumnBandSize1);
            styleTableProperties1.Append(tableBorders2);

            // The header row override: bold text, a cleared grid and one heavier rule underneath.
            var tableStyleProperties1 = new TableStyleProperties() { Type = TableStyleOverrideValues.FirstRow };

            var runPropertiesBaseStyle1 = new RunPropertiesBaseStyle();
            var bold2 = new Bold();
            var boldComplexScript2 = new BoldComplexScript();

            runPropertiesBaseStyle1.Append(bold2);
            runPropertiesBaseStyle1.Append(boldComplexScript2);

            var tableStyleConditionalFormattingTableProperties2 = new TableStyleConditionalFormattingTableProperties();
            var tableStyleConditionalFormattingTableCellProperties2 = new TableStyleConditionalFormattingTableCellProperties();

            var tableCellBorders1 = new TableCellBorders();
            // Nil on the top and inside borders removes the table-level lines for header cells.
            // The bottom border uses Size 12, six times the width of the Size 2 grid lines, so the
            // header gets a distinctly heavier underline.
            var topBorder2 = new TopBorder() { Val = BorderValues.Nil };
            var bottomBorder2 = new BottomBorder() { Val = BorderValues.Single, Color = themeColorValue, ThemeColor = themeColor, ThemeTint = "99", Size = 12, Space = 0U };
            var insideHorizontalBorder2 = new InsideHorizontalBorder() { Val = BorderValues.Nil };
            var insideVerticalBorder2 = new InsideVerticalBorder() { Val = BorderValues.Nil };

            tableCellBorders1.Append(topBorder2);
            tableCellBorders1.Append(bottomBorder2);
            tableCellBorders1.Append(insideHorizontalBorder2);
            tableCellBorders1.Append(insideVerticalBorder2);

            // Sets an explicit background fill on header cells, paired with the Background1 theme
            // fill, instead of leaving their colour to the band shading.
            var shading1 = new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = ThemeColorValues.Background1 };

            tableStyleConditionalFormattingTableCellProperties2.Append(tableCellBorders1);
            tableStyleConditionalFormattingTableCellProperties2.Append(shading1);

            tableStyleProperties1.Append(runPropertiesBaseStyle1);
            tableStyleProperties1.Append(tableStyleConditionalFormattingTableProperties2);
            tableStyleProperties1.Append(tableStyleConditionalFormattingTableCellProperties2);

            // The last row override: bold text, a double rule above it, and every other cell
            // border cleared.
            var tableStyleProperties2 = new TableStyleProperties() { Type = TableStyleOverrideValues.LastRow };

            var runPropertiesBaseStyle2 = new RunPropertiesBaseStyle();
            var bold3 = new Bold();
            var boldComplexScript3 = new BoldComplexScript();

            runPropertiesBaseStyle2.Append(bold3);
            runPropertiesBaseStyle2.Append(boldComplexScript3);

            var tableStyleConditionalFormattingTableProperties3 = new TableStyleConditionalFormattingTableProperties();
            var tableStyleConditionalFormattingTableCellProperties3 = new TableStyleConditionalFormattingTableCellProperties();

            var tableCellBorders2 = new TableCellBorders();
            var topBorder3 = new TopBorder() { Val = BorderValues.Double, Color = "666666", ThemeColor = themeColor, ThemeTint = "99", Size = 2, Space = 0U };
            var bottomBorder3 = new BottomBorder() { Val = BorderValues.Nil };
            var insideHorizontalBorder3 = new InsideHorizontalBorder() { Val = BorderValues.Nil };
            var insideVerticalBorder3 = new InsideVerticalBorder() { Val = BorderValues.Nil };

            tableCellBorders2.Append(topBorder3);
            tableCellBorders2.Append(bottomBorder3);
            tableCellBorders2.Append(insideHorizontalBorder3);
            tableCellBorders2.Append(insideVerticalBorder3);

            var shading2 = new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = ThemeColorValues.Background1 };

            tableStyleConditionalFormattingTableCellProperties3.Append(tableCellBorders2);
            tableStyleConditionalFormattingTableCellProperties3.Append(shading2);

            tableStyleProperties2.Append(runPropertiesBaseStyle2);
            tableStyleProperties2.Append(tableStyleConditionalFormattingTableProperties3);
            tableStyleProperties2.Append(tableStyleConditionalFormattingTableCellProperties3);

            // First and last column overrides only make text bold; they add no borders or shading,
            // so those cells keep the grid and band colours.
            var tableStyleProperties3 = new TableStyleProperties() { Type = TableStyleOverrideValues.FirstColumn };

            var runPropertiesBaseStyle3 = new RunPropertiesBaseStyle();
            var bold4 = new Bold();
            var boldComplexScript4 = new BoldComplexScript();

            runPropertiesBaseStyle3.Append(bold4);
            runPropertiesBaseStyle3.Append(boldComplexScript4);

            tableStyleProperties3.Append(runPropertiesBaseStyle3);

            var tableStyleProperties4 = new TableStyleProperties() { Type = TableStyleOverrideValues.LastColumn };

            var runPropertiesBaseStyle4 = new RunPropertiesBaseStyle();
            var bold5 = new Bold();
            var boldComplexScript5 = new BoldComplexScript();

            runPropertiesBaseStyle4.Append(bold5);
            runPropertiesBaseStyle4.Append(boldComplexScript5);

            tableStyleProperties4.Append(runPropertiesBaseStyle4);

            // Band1Vertical shades the odd column bands. With a column band size of 1, that means
            // columns 1, 3, 5 and so on get the light fill tinted from the theme colour.
            var tableStyleProperties5 = new TableStyleProperties() { Type = TableStyleOverrideValues.Band1Vertical };

            var tableStyleConditionalFormattingTableProperties4 = new TableStyleConditionalFormattingTableProperties();
            var tableStyleConditionalFormattingTableCellProperties4 = new TableStyleConditionalFormattingTableCellProperties();
            var shading3 = new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = themeColorValueLight, ThemeFill = themeColor, ThemeFillTint = "33" };

            tableStyleConditionalFormattingTableCellProperties4.Append(shading3);

            tableStyleProperties5.Append(tableStyleConditionalFormattingTableProperties4);
            tableStyleProperties5.Append(tableStyleConditionalFormattingTableCellProperties4);

            // Band1Horizontal does the same for rows, so rows 1, 3, 5 and so on in the band
            // sequence get the same light fill as the odd columns.
            var tableStyleProperties6 = new TableStyleProperties() { Type = TableStyleOverrideValues.Band1Horizontal };

            var tableStyleConditionalFormattingTableProperties5 = new TableStyleConditionalFormattingTableProperties();
            var tableStyleConditionalFormattingTableCellProperties5 = new TableStyleConditionalFormattingTableCellProperties();
            var shading4 = new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = themeColorValueLight, ThemeFill = themeColor, ThemeFillTint = "33" };

            tableStyleConditionalFormattingTableCellProperties5.Append(shading4);

            tableStyleProperties6.Append(tableStyleConditionalFormattingTableProperties5);
            tableStyleProperties6.Append(tableStyleConditionalFormattingTableCellProperties5);

            // Children are appended in the order the Open XML schema sequence for a style element
            // expects: name, basedOn, uiPriority, rsid, paragraph properties, table properties,
            // then the conditional overrides. Reordering them can make the document fail schema
            // validation.
            style.Append(styleName1);
            style.Append(basedOn1);
            style.Append(uiPriority1);
            style.Append(rsid1);
            style.Append(styleParagraphProperties1);
            style.Append(styleTableProperties1);
            style.Append(tableStyleProperties1);
            style.Append(tableStyleProperties2);
            style.Append(tableStyleProperties3);
            style.Append(tableStyleProperties4);
            style.Append(tableStyleProperties5);
            style.Append(tableStyleProperties6);

            // The returned Style has no parent yet, so the caller can append it directly into the
            // document's styles.
            return style;
        }
    }
}
