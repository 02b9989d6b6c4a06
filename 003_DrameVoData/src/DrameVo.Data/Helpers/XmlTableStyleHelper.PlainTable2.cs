/*
 * Builds a Word table style with the style id "PlainTable2", as an Open XML SDK element tree.
 * Whole-table borders are a single thin grey line on the top and bottom edges only. Conditional
 * formats make the first and last rows and columns bold, draw a rule under the header row and
 * above the total row, and border column bands and odd row bands. The method returns a new,
 * detached Style on every call, so the caller owns it and must append it to a document's styles
 * part for Word to use it.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Point = System.Drawing.Point;

namespace DrameVo.Data.Helpers;

public static partial class XmlTableStyleHelper
{
    /// <summary>
    /// Creates every element fresh instead of reusing one border or Bold instance, because an Open
    /// XML SDK element can have only one parent and appending an already attached element throws.
    /// The returned style is not attached to any document.
    /// </summary>
    private static DocumentFormat.OpenXml.Wordprocessing.Style GetTableStylePlainTable2()
    {
        // StyleId is the key that table properties use to reference this style. The display name,
        // BasedOn and UI priority below only affect how Word lists and inherits it.
        var tableStyle2 = new DocumentFormat.OpenXml.Wordprocessing.Style
        {
            Type = StyleValues.Table,
            StyleId = "PlainTable2"
        };
        var styleName5 = new StyleName { Val = "Plain Table 2" };
        var basedOn3 = new BasedOn { Val = "TableNormal" };
        var uiPriority2 = new UIPriority { Val = 42 };
        // The Rsid is a revision-save identifier copied into the markup as is; nothing here reads
        // it.
        var rsid10 = new Rsid { Val = "00740E1E" };

        var styleParagraphProperties2 = new StyleParagraphProperties();
        // Lengths are in twentieths of a point, so After = "0" removes space after each paragraph
        // in a cell. With the Auto rule, Line is in 240ths of a line, so 240 gives exactly single
        // spacing.
        var spacingBetweenLines1 = new SpacingBetweenLines
        {
            After = "0",
            Line = "240",
            LineRule = LineSpacingRuleValues.Auto
        };

        styleParagraphProperties2.Append(spacingBetweenLines1);

        var styleTableProperties3 = new StyleTableProperties();
        // A band size of 1 makes each band one row or column wide, so the Band1 and Band2 formats
        // below alternate on every row or column.
        var tableStyleRowBandSize2 = new TableStyleRowBandSize { Val = 1 };
        var tableStyleColumnBandSize2 = new TableStyleColumnBandSize { Val = 1 };

        // Only the outer top and bottom edges are set here. Inner and side lines come from the
        // conditional formats further down.
        var tableBorders12 = new TableBorders();

        // Every border in this style uses the same values. Size is in eighths of a point, so 4 is
        // a half-point line, and Space 0 adds no padding. ThemeColor Text1 with ThemeTint 80 (hex,
        // 128/255) takes precedence when a theme is present. For example, black text (00) tinted
        // gives 255 - 255 * 128/255 = 127 = 7F, which matches the literal Color fallback 7F7F7F.
        var topBorder12 = new TopBorder
        {
            Val = BorderValues.Single,
            Color = "7F7F7F",
            ThemeColor = ThemeColorValues.Text1,
            ThemeTint = "80",
            Size = 4U,
            Space = 0U
        };

        var bottomBorder12 = new BottomBorder
        {
            Val = BorderValues.Single,
            Color = "7F7F7F",
            ThemeColor = ThemeColorValues.Text1,
            ThemeTint = "80",
            Size = 4U,
            Space = 0U
        };


        tableBorders12.Append(topBorder12);
        tableBorders12.Append(bottomBorder12);

        styleTableProperties3.Append(tableStyleRowBandSize2);
        styleTableProperties3.Append(tableStyleColumnBandSize2);
        styleTableProperties3.Append(tableBorders12);

        // The header row's cell properties hold only a bottom border, which draws the rule
        // separating the header from the body. Bold and BoldComplexScript together embolden both
        // Latin and complex-script text.
        var tableStyleProperties10 = new TableStyleProperties
        {
            Type = TableStyleOverrideValues.FirstRow
        };

        var runPropertiesBaseStyle7 = new RunPropertiesBaseStyle();
        var bold8 = new Bold();
        var boldComplexScript8 = new BoldComplexScript();

        runPropertiesBaseStyle7.Append(bold8);
        runPropertiesBaseStyle7.Append(boldComplexScript8);
        // This table-properties element is appended empty. It sits between the run and cell
        // properties because the schema orders tblStylePr children as run properties, then table
        // properties, then cell properties.
        var tableStyleConditionalFormattingTableProperties10 = new TableStyleConditionalFormattingTableProperties();

        var tableStyleConditionalFormattingTableCellProperties10 =
            new TableStyleConditionalFormattingTableCellProperties();

        var tableCellBorders10 = new TableCellBorders();

        var bottomBorder13 = new BottomBorder
        {
            Val = BorderValues.Single,
            Color = "7F7F7F",
            ThemeColor = ThemeColorValues.Text1,
            ThemeTint = "80",
            Size = 4U,
            Space = 0U
        };

        tableCellBorders10.Append(bottomBorder13);

        tableStyleConditionalFormattingTableCellProperties10.Append(tableCellBorders10);

        tableStyleProperties10.Append(runPropertiesBaseStyle7);
        tableStyleProperties10.Append(tableStyleConditionalFormattingTableProperties10);
        tableStyleProperties10.Append(tableStyleConditionalFormattingTableCellProperties10);

        // Mirrors the first-row format, with a top border instead of a bottom one, so the last row
        // is set off by a line above it.
        var tableStyleProperties11 = new TableStyleProperties
        {
            Type = TableStyleOverrideValues.LastRow
        };

        var runPropertiesBaseStyle8 = new RunPropertiesBaseStyle();
        var bold9 = new Bold();
        var boldComplexScript9 = new BoldComplexScript();

        runPropertiesBaseStyle8.Append(bold9);
        runPropertiesBaseStyle8.Append(boldComplexScript9);
        var tableStyleConditionalFormattingTableProperties11 = new TableStyleConditionalFormattingTableProperties();

        var tableStyleConditionalFormattingTableCellProperties11 =
            new TableStyleConditionalFormattingTableCellProperties();

        var tableCellBorders11 = new TableCellBorders();

        var topBorder13 = new TopBorder
        {
            Val = BorderValues.Single,
            Color = "7F7F7F",
            ThemeColor = ThemeColorValues.Text1,
            ThemeTint = "80",
            Size = 4U,
            Space = 0U
        };

        tableCellBorders11.Append(topBorder13);

        tableStyleConditionalFormattingTableCellProperties11.Append(tableCellBorders11);

        tableStyleProperties11.Append(runPropertiesBaseStyle8);
        tableStyleProperties11.Append(tableStyleConditionalFormattingTableProperties11);
        tableStyleProperties11.Append(tableStyleConditionalFormattingTableCellProperties11);

        // The first and last column formats change only the font weight and add no borders.
        var tableStyleProperties12 = new TableStyleProperties
        {
            Type = TableStyleOverrideValues.FirstColumn
        };

        var runPropertiesBaseStyle9 = new RunPropertiesBaseStyle();
        var bold10 = new Bold();
        var boldComplexScript10 = new BoldComplexScript();

        runPropertiesBaseStyle9.Append(bold10);
        runPropertiesBaseStyle9.Append(boldComplexScript10);

        tableStyleProperties12.Append(runPropertiesBaseStyle9);

        var tableStyleProperties13 = new TableStyleProperties
        {
            Type = TableStyleOverrideValues.LastColumn
        };

        var runPropertiesBaseStyle10 = new RunPropertiesBaseStyle();
        var bold11 = new Bold();
        var boldComplexScript11 = new BoldComplexScript();

        runPropertiesBaseStyle10.Append(bold11);
        runPropertiesBaseStyle10.Append(boldComplexScript11);

        tableStyleProperties13.Append(runPropertiesBaseStyle10);

        // Odd and even column bands get identical left and right cell borders, so every column is
        // separated by a vertical line regardless of band.
        var tableStyleProperties14 = new TableStyleProperties
        {
            Type = TableStyleOverrideValues.Band1Vertical
        };

        var tableStyleConditionalFormattingTableProperties12 = new TableStyleConditionalFormattingTableProperties();

        var tableStyleConditionalFormattingTableCellProperties12 =
            new TableStyleConditionalFormattingTableCellProperties();

        var tableCellBorders12 = new TableCellBorders();

        var leftBorder12 = new LeftBorder
        {
            Val = BorderValues.Single,
            Color = "7F7F7F",
            ThemeColor = ThemeColorValues.Text1,
            ThemeTint = "80",
            Size = 4U,
            Space = 0U
        };

        var rightBorder12 = new RightBorder
        {
            Val = BorderValues.Single,
            Color = "7F7F7F",
            ThemeColor = ThemeColorValues.Text1,
            ThemeTint = "80",
            Size = 4U,
            Space = 0U
        };

        tableCellBorders12.Append(leftBorder12);
        tableCellBorders12.Append(rightBorder12);

        tableStyleConditionalFormattingTableCellProperties12.Append(tableCellBorders12);

        tableStyleProperties14.Append(tableStyleConditionalFormattingTableProperties12);
        tableStyleProperties14.Append(tableStyleConditionalFormattingTableCellProperties12);

        // Same borders as Band1Vertical. With column band size 1, this covers the even columns.
        var tableStyleProperties15 = new TableStyleProperties
        {
            Type = TableStyleOverrideValues.Band2Vertical
        };

        var tableStyleConditionalFormattingTableProperties13 = new TableStyleConditionalFormattingTableProperties();

        var tableStyleConditionalFormattingTableCellProperties13 =
            new TableStyleConditionalFormattingTableCellProperties();

        var tableCellBorders13 = new TableCellBorders();

        var leftBorder13 = new LeftBorder
        {
            Val = BorderValues.Single,
            Color = "7F7F7F",
            ThemeColor = ThemeColorValues.Text1,
            ThemeTint = "80",
            Size = 4U,
            Space = 0U
        };

        var rightBorder13 = new RightBorder
        {
            Val = BorderValues.Single,
            Color = "7F7F7F",
            ThemeColor = ThemeColorValues.Text1,
            ThemeTint = "80",
            Size = 4U,
            Space = 0U
        };

        tableCellBorders13.Append(leftBorder13);
        tableCellBorders13.Append(rightBorder13);

        tableStyleConditionalFormattingTableCellProperties13.Append(tableCellBorders13);

        tableStyleProperties15.Append(tableStyleConditionalFormattingTableProperties13);
        tableStyleProperties15.Append(tableStyleConditionalFormattingTableCellProperties13);

        // Only odd row bands receive top and bottom cell borders. With band size 1, this is every
        // other body row.
        var tableStyleProperties16 = new TableStyleProperties
        {
            Type = TableStyleOverrideValues.Band1Horizontal
        };

        var tableStyleConditionalFormattingTableProperties14 = new TableStyleConditionalFormattingTableProperties();

        var tableStyleConditionalFormattingTableCellProperties14 =
            new TableStyleConditionalFormattingTableCellProperties();

        var tableCellBorders14 = new TableCellBorders();

        var topBorder14 = new TopBorder
        {
            Val = BorderValues.Single,
            Color = "7F7F7F",
            ThemeColor = ThemeColorValues.Text1,
            ThemeTint = "80",
            Size = 4U,
            Space = 0U
        };

        var bottomBorder14 = new BottomBorder
        {
            Val = BorderValues.Single,
            Color = "7F7F7F",
            ThemeColor = ThemeColorValues.Text1,
            ThemeTint = "80",
            Size = 4U,
            Space = 0U
        };

        tableCellBorders14.Append(topBorder14);
        tableCellBorders14.Append(bottomBorder14);

        tableStyleConditionalFormattingTableCellProperties14.Append(tableCellBorders14);

        tableStyleProperties16.Append(tableStyleConditionalFormattingTableProperties14);
        tableStyleProperties16.Append(tableStyleConditionalFormattingTableCellProperties14);

        // Append order follows the schema sequence for a style: name, basedOn, uiPriority, rsid,
        // paragraph properties, table properties, then the conditional formats. Reordering these
        // calls can produce markup that Word reports as invalid.
        tableStyle2.Append(styleName5);
        tableStyle2.Append(basedOn3);
        tableStyle2.Append(uiPriority2);
        tableStyle2.Append(rsid10);
        tableStyle2.Append(styleParagraphProperties2);
        tableStyle2.Append(styleTableProperties3);
        tableStyle2.Append(tableStyleProperties10);
        tableStyle2.Append(tableStyleProperties11);
        tableStyle2.Append(tableStyleProperties12);
        tableStyle2.Append(tableStyleProperties13);
        tableStyle2.Append(tableStyleProperties14);
        tableStyle2.Append(tableStyleProperties15);
        tableStyle2.Append(tableStyleProperties16);
        // The conditional formats are appended in the order first row, last row, first column,
        // last column, then the bands.
        return tableStyle2;
    }
}
