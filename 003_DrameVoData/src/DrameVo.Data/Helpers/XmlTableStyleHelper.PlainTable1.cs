/*
 * Builds a Word table style with the id PlainTable1 as an Open XML element tree, ready to be added
 * to a document's styles. It sets light gray single borders around and inside the table, and
 * removes the space after each paragraph inside it. It also adds conditional overrides: bold
 * header and total rows, bold first and last columns, and a pale shading on alternating rows and
 * columns. Each child element is created first and then appended in the order the WordprocessingML
 * schema expects, because Append does not reorder children.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Color = DocumentFormat.OpenXml.Wordprocessing.Color;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using ParagraphProperties = DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using RunProperties = DocumentFormat.OpenXml.Wordprocessing.RunProperties;
using Style = DocumentFormat.OpenXml.Wordprocessing.Style;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using TableProperties = DocumentFormat.OpenXml.Wordprocessing.TableProperties;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;

namespace DrameVo.Data.Helpers;

public static partial class XmlTableStyleHelper
{
    /// <summary>
    /// Returns a new, unattached Style on every call, so the caller can add it to a styles part
    /// without sharing nodes with another document.
    /// </summary>
    private static Style GetTableStylePlainTable1()
    {
        var style = new Style
        {
            Type = StyleValues.Table,
            StyleId = "PlainTable1",
        };

        var styleName1 = new StyleName { Val = "Plain Table 1" };
        // Inherits from TableNormal, so any property not set here falls back to that style, for
        // example cell margins.
        var basedOn = new BasedOn { Val = "TableNormal" };
        // UIPriority only sets where the style sorts in Word's style list, and rsid is carried as
        // a fixed value; neither changes how the table looks.
        var uiPriority = new UIPriority { Val = 41 };
        var rsid = new Rsid { Val = "00740E1E" };

        var styleParagraphProperties = new StyleParagraphProperties();
        var spacingBetweenLines = new SpacingBetweenLines
        {
            After = "0",
            Line = "240",
            LineRule = LineSpacingRuleValues.Auto,
        };

        styleParagraphProperties.Append(spacingBetweenLines);

        var styleTableProperties = new StyleTableProperties();
        // A band size of 1 makes each stripe one row or one column wide, so the two banding
        // overrides below alternate on every row and every column.
        var tableStyleRowBandSize1 = new TableStyleRowBandSize { Val = 1 };
        var tableStyleColumnBandSize1 = new TableStyleColumnBandSize { Val = 1 };

        var tableBorders = new TableBorders();
        // Size is in eighths of a point, so 4 gives a half-point line, and Space 0 puts no padding
        // between the border and the text. Color is the fixed hex value, and ThemeColor with
        // ThemeShade ties the line to the theme's Background1 color. All six borders repeat these
        // settings, so the whole grid looks the same.
        var topBorder = new TopBorder
        {
            Val = BorderValues.Single,
            Color = "BFBFBF",
            ThemeColor = ThemeColorValues.Background1,
            ThemeShade = "BF",
            Size = 4U,
            Space = 0U,
        };

        var leftBorder = new LeftBorder
        {
            Val = BorderValues.Single,
            Color = "BFBFBF",
            ThemeColor = ThemeColorValues.Background1,
            ThemeShade = "BF",
            Size = 4U,
            Space = 0U,
        };

        var bottomBorder = new BottomBorder
        {
            Val = BorderValues.Single,
            Color = "BFBFBF",
            ThemeColor = ThemeColorValues.Background1,
            ThemeShade = "BF",
            Size = 4U,
            Space = 0U,
        };

        var rightBorder = new RightBorder
        {
            Val = BorderValues.Single,
            Color = "BFBFBF",
            ThemeColor = ThemeColorValues.Background1,
            ThemeShade = "BF",
            Size = 4U,
            Space = 0U,
        };

        var insideHorizontalBorder = new InsideHorizontalBorder
        {
            Val = BorderValues.Single,
            Color = "BFBFBF",
            ThemeColor = ThemeColorValues.Background1,
            ThemeShade = "BF",
            Size = 4U,
            Space = 0U,
        };

        var insideVerticalBorder = new InsideVerticalBorder
        {
            Val = BorderValues.Single,
            Color = "BFBFBF",
            ThemeColor = ThemeColorValues.Background1,
            ThemeShade = "BF",
            Size = 4U,
            Space = 0U,
        };

        // These borders must stay inside TableBorders in the schema order top, left, bottom,
        // right, insideH, insideV. Word may reject a file whose children are out of order.
        tableBorders.Append(topBorder);
        tableBorders.Append(leftBorder);
        tableBorders.Append(bottomBorder);
        tableBorders.Append(rightBorder);
        tableBorders.Append(insideHorizontalBorder);
        tableBorders.Append(insideVerticalBorder);

        styleTableProperties.Append(tableStyleRowBandSize1);
        styleTableProperties.Append(tableStyleColumnBandSize1);
        styleTableProperties.Append(tableBorders);

        // Each TableStyleProperties override only shows when the table's look settings turn on the
        // matching area, such as the header row.
        var tableStyleProperties1 = new TableStyleProperties { Type = TableStyleOverrideValues.FirstRow };

        var runPropertiesBaseStyle1 = new RunPropertiesBaseStyle();
        var bold = new Bold();
        var boldComplexScript = new BoldComplexScript();

        runPropertiesBaseStyle1.Append(bold);
        runPropertiesBaseStyle1.Append(boldComplexScript);

        tableStyleProperties1.Append(runPropertiesBaseStyle1);

        var tableStyleProperties2 = new TableStyleProperties { Type = TableStyleOverrideValues.LastRow };

        var runPropertiesBaseStyle2 = new RunPropertiesBaseStyle();
        var bold1 = new Bold();
        var boldComplexScript1 = new BoldComplexScript();

        var tableStyleConditionalFormattingTableProperties1 = new TableStyleConditionalFormattingTableProperties();
        var tableStyleConditionalFormattingTableCellProperties1 = new TableStyleConditionalFormattingTableCellProperties();
        var tableCellBorders1 = new TableCellBorders();
        // The total row swaps the plain top edge for a double line of the same color and width, to
        // separate it from the body rows above.
        var topBorder1 = new TopBorder
        {
            Val = BorderValues.Double,
            Color = "BFBFBF",
            ThemeColor = ThemeColorValues.Background1,
            ThemeShade = "BF",
            Size = 4U,
            Space = 0U,
        };

        tableCellBorders1.Append(topBorder1);
        tableStyleConditionalFormattingTableCellProperties1.Append(tableCellBorders1);

        runPropertiesBaseStyle2.Append(bold1);
        runPropertiesBaseStyle2.Append(boldComplexScript1);

        tableStyleProperties2.Append(runPropertiesBaseStyle2);
        // Inside an override, the schema order is run properties, then table properties, then cell
        // properties. The empty table-properties element sits between the other two in that order.
        tableStyleProperties2.Append(tableStyleConditionalFormattingTableProperties1);
        tableStyleProperties2.Append(tableStyleConditionalFormattingTableCellProperties1);

        // Bolds the first column's text. The last-column override below does the same, so both
        // edge columns read as labels.
        var tableStyleProperties3 = new TableStyleProperties { Type = TableStyleOverrideValues.FirstColumn };

        var runPropertiesBaseStyle5 = new RunPropertiesBaseStyle();
        var bold4 = new Bold();
        var boldComplexScript4 = new BoldComplexScript();

        runPropertiesBaseStyle5.Append(bold4);
        runPropertiesBaseStyle5.Append(boldComplexScript4);

        tableStyleProperties3.Append(runPropertiesBaseStyle5);

        var tableStyleProperties4 = new TableStyleProperties { Type = TableStyleOverrideValues.LastColumn };

        var runPropertiesBaseStyle6 = new RunPropertiesBaseStyle();
        var bold5 = new Bold();
        var boldComplexScript5 = new BoldComplexScript();

        runPropertiesBaseStyle6.Append(bold5);
        runPropertiesBaseStyle6.Append(boldComplexScript5);

        tableStyleProperties4.Append(runPropertiesBaseStyle6);

        var tableStyleProperties5 = new TableStyleProperties { Type = TableStyleOverrideValues.Band1Vertical };

        var tableStyleConditionalFormattingTableProperties2 = new TableStyleConditionalFormattingTableProperties();
        var tableStyleConditionalFormattingTableCellProperties2 = new TableStyleConditionalFormattingTableCellProperties();

        // Clear pattern with Fill F2F2F2 paints a solid pale background. The theme fill with its
        // shade ties this color to Background1, as the borders do.
        var shading1 = new Shading
        {
            Val = ShadingPatternValues.Clear,
            Color = "auto",
            Fill = "F2F2F2",
            ThemeFill = ThemeColorValues.Background1,
            ThemeFillShade = "F2",
        };

        tableStyleConditionalFormattingTableCellProperties2.Append(shading1);

        tableStyleProperties5.Append(tableStyleConditionalFormattingTableProperties2);
        tableStyleProperties5.Append(tableStyleConditionalFormattingTableCellProperties2);

        // Same shading as the vertical bands. Where an odd row meets an odd column the fill is the
        // same color, so the overlap does not look darker.
        var tableStyleProperties6 = new TableStyleProperties { Type = TableStyleOverrideValues.Band1Horizontal };

        var tableStyleConditionalFormattingTableProperties3 = new TableStyleConditionalFormattingTableProperties();
        var tableStyleConditionalFormattingTableCellProperties3 = new TableStyleConditionalFormattingTableCellProperties();

        var shading2 = new Shading
        {
            Val = ShadingPatternValues.Clear,
            Color = "auto",
            Fill = "F2F2F2",
            ThemeFill = ThemeColorValues.Background1,
            ThemeFillShade = "F2",
        };

        tableStyleConditionalFormattingTableCellProperties3.Append(shading2);

        tableStyleProperties6.Append(tableStyleConditionalFormattingTableProperties3);
        tableStyleProperties6.Append(tableStyleConditionalFormattingTableCellProperties3);

        // Appending in this order follows the schema sequence: name, basedOn, uiPriority, rsid,
        // paragraph properties, table properties, then the conditional overrides. Moving an
        // element out of this order can make the document invalid.
        style.Append(styleName1);
        style.Append(basedOn);
        style.Append(uiPriority);
        style.Append(rsid);
        style.Append(styleParagraphProperties);
        style.Append(styleTableProperties);
        style.Append(tableStyleProperties1);
        style.Append(tableStyleProperties2);
        style.Append(tableStyleProperties3);
        style.Append(tableStyleProperties4);
        style.Append(tableStyleProperties5);
        style.Append(tableStyleProperties6);

        return style;
    }
}
