/*
 * Builds an Open XML WordprocessingML table style that renders tables with a bold, all-caps first
 * row, last row, first column and last column, thin grey separator borders, and light-grey shading
 * on alternating bands. The single method assembles the element tree bottom-up. It creates leaf
 * elements such as borders and shading, appends them into their containers, and finally appends
 * every container into one Style in schema order. Nothing is shared between calls: each call
 * creates new element instances, so the returned Style has no parent and can be appended into a
 * styles part directly. Being private, the method is reached only through other members of this
 * partial class.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers
{
    public static partial class XmlTableStyleHelper
    {
    #pragma warning disable CS8602 // Note: Warnings suppressed for style creation code.
        #region Tables

        /// <summary>
        /// Returns a fully populated table style, so callers need no further setup. Calling it
        /// twice yields two independent trees with the same StyleId; adding both to one styles part
        /// would give that part duplicate style ids.
        /// </summary>
        private static Style GetTableStylePlainTable3()
        {
            // Tables refer to a style through StyleId, not through the display name below, so this
            // id must stay stable for existing documents to keep their formatting.
            Style style = new Style() { Type = StyleValues.Table, StyleId = "PlainTable3" };
            StyleName styleName15 = new StyleName() { Val = "Plain Table 3" };
            // Inheriting from TableNormal means any property not set here, such as cell margins,
            // comes from that base style. This only resolves if the document's styles part also
            // defines TableNormal.
            BasedOn basedOn15 = new BasedOn() { Val = "TableNormal" };
            // UI priority only affects how the style is ordered in a style gallery and has no
            // effect on rendering.
            UIPriority uIPriority27 = new UIPriority() { Val = 43 };
            // The revision save id is stored as given and is not read anywhere in this code.
            Rsid rsid6 = new Rsid() { Val = "00740E1E" };

            StyleParagraphProperties styleParagraphProperties15 = new StyleParagraphProperties();
            // Spacing units follow WordprocessingML: After is in twentieths of a point, so 0
            // removes space below each paragraph. With the Auto rule, Line is in 240ths of a line,
            // so 240 means single spacing inside every cell.
            SpacingBetweenLines spacingBetweenLines18 = new SpacingBetweenLines() { After = "0", Line = "240", LineRule = LineSpacingRuleValues.Auto };

            styleParagraphProperties15.Append(spacingBetweenLines18);

            StyleTableProperties styleTableProperties15 = new StyleTableProperties();
            // A band size of 1 makes each band one row or column wide. For body rows 1 to 4 this
            // gives Band1, Band2, Band1, Band2, so only rows 1 and 3 get the Band1 shading defined
            // further down.
            TableStyleRowBandSize tableStyleRowBandSize15 = new TableStyleRowBandSize() { Val = 1 };
            TableStyleColumnBandSize tableStyleColumnBandSize15 = new TableStyleColumnBandSize() { Val = 1 };

            styleTableProperties15.Append(tableStyleRowBandSize15);
            styleTableProperties15.Append(tableStyleColumnBandSize15);

            // The conditional block applies only when the table's look enables the header row, and
            // it overrides the base and banding settings for that row.
            TableStyleProperties tableStyleProperties87 = new TableStyleProperties() { Type = TableStyleOverrideValues.FirstRow };

            // Bold and BoldComplexScript are both set so that complex-script text is bold too.
            // Caps displays the text in capitals without changing the stored characters.
            RunPropertiesBaseStyle runPropertiesBaseStyle69 = new RunPropertiesBaseStyle();
            Bold bold69 = new Bold();
            BoldComplexScript boldComplexScript69 = new BoldComplexScript();
            Caps caps73 = new Caps();

            runPropertiesBaseStyle69.Append(bold69);
            runPropertiesBaseStyle69.Append(boldComplexScript69);
            runPropertiesBaseStyle69.Append(caps73);

            // This table-properties container has no children and adds no settings. Keeping it
            // between the run and cell properties preserves the schema order of the conditional
            // block.
            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties69 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties69 = new TableStyleConditionalFormattingTableCellProperties();

            TableCellBorders tableCellBorders69 = new TableCellBorders();
            // Border Size is in eighths of a point, so 4 gives a half-point line. The theme color
            // and tint are written alongside the literal hex color, so the line can follow the
            // document theme. This bottom border is the only line separating the header from the
            // body.
            BottomBorder bottomBorder46 = new BottomBorder() { Val = BorderValues.Single, Color = "7F7F7F", ThemeColor = ThemeColorValues.Text1, ThemeTint = "80", Size = (UInt32Value)4U, Space = (UInt32Value)0U };

            tableCellBorders69.Append(bottomBorder46);

            tableStyleConditionalFormattingTableCellProperties69.Append(tableCellBorders69);

            tableStyleProperties87.Append(runPropertiesBaseStyle69);
            tableStyleProperties87.Append(tableStyleConditionalFormattingTableProperties69);
            tableStyleProperties87.Append(tableStyleConditionalFormattingTableCellProperties69);

            // Last-row formatting repeats the header's bold caps but sets no bottom rule.
            TableStyleProperties tableStyleProperties88 = new TableStyleProperties() { Type = TableStyleOverrideValues.LastRow };

            RunPropertiesBaseStyle runPropertiesBaseStyle70 = new RunPropertiesBaseStyle();
            Bold bold70 = new Bold();
            BoldComplexScript boldComplexScript70 = new BoldComplexScript();
            Caps caps74 = new Caps();

            runPropertiesBaseStyle70.Append(bold70);
            runPropertiesBaseStyle70.Append(boldComplexScript70);
            runPropertiesBaseStyle70.Append(caps74);

            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties70 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties70 = new TableStyleConditionalFormattingTableCellProperties();

            TableCellBorders tableCellBorders70 = new TableCellBorders();
            // Nil explicitly removes any top border, so a border inherited from elsewhere does not
            // appear above the total row.
            TopBorder topBorder44 = new TopBorder() { Val = BorderValues.Nil };

            tableCellBorders70.Append(topBorder44);

            tableStyleConditionalFormattingTableCellProperties70.Append(tableCellBorders70);

            tableStyleProperties88.Append(runPropertiesBaseStyle70);
            tableStyleProperties88.Append(tableStyleConditionalFormattingTableProperties70);
            tableStyleProperties88.Append(tableStyleConditionalFormattingTableCellProperties70);

            // First-column formatting mirrors the header, but its separator is drawn on the right
            // edge instead of the bottom.
            TableStyleProperties tableStyleProperties89 = new TableStyleProperties() { Type = TableStyleOverrideValues.FirstColumn };

            RunPropertiesBaseStyle runPropertiesBaseStyle71 = new RunPropertiesBaseStyle();
            Bold bold71 = new Bold();
            BoldComplexScript boldComplexScript71 = new BoldComplexScript();
            Caps caps75 = new Caps();

            runPropertiesBaseStyle71.Append(bold71);
            runPropertiesBaseStyle71.Append(boldComplexScript71);
            runPropertiesBaseStyle71.Append(caps75);

            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties71 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties71 = new TableStyleConditionalFormattingTableCellProperties();

            TableCellBorders tableCellBorders71 = new TableCellBorders();
            // Uses the same half-point themed line as the header's bottom border, so the row and
            // column separators match.
            RightBorder rightBorder29 = new RightBorder() { Val = BorderValues.Single, Color = "7F7F7F", ThemeColor = ThemeColorValues.Text1, ThemeTint = "80", Size = (UInt32Value)4U, Space = (UInt32Value)0U };

            tableCellBorders71.Append(rightBorder29);

            tableStyleConditionalFormattingTableCellProperties71.Append(tableCellBorders71);

            tableStyleProperties89.Append(runPropertiesBaseStyle71);
            tableStyleProperties89.Append(tableStyleConditionalFormattingTableProperties71);
            tableStyleProperties89.Append(tableStyleConditionalFormattingTableCellProperties71);

            // Last-column formatting gets bold caps and, like the last row, carries only a border
            // removal.
            TableStyleProperties tableStyleProperties90 = new TableStyleProperties() { Type = TableStyleOverrideValues.LastColumn };

            RunPropertiesBaseStyle runPropertiesBaseStyle72 = new RunPropertiesBaseStyle();
            Bold bold72 = new Bold();
            BoldComplexScript boldComplexScript72 = new BoldComplexScript();
            Caps caps76 = new Caps();

            runPropertiesBaseStyle72.Append(bold72);
            runPropertiesBaseStyle72.Append(boldComplexScript72);
            runPropertiesBaseStyle72.Append(caps76);

            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties72 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties72 = new TableStyleConditionalFormattingTableCellProperties();

            TableCellBorders tableCellBorders72 = new TableCellBorders();
            // Nil on the left edge keeps the last column free of a vertical divider even if
            // another rule would draw one there.
            LeftBorder leftBorder29 = new LeftBorder() { Val = BorderValues.Nil };

            tableCellBorders72.Append(leftBorder29);

            tableStyleConditionalFormattingTableCellProperties72.Append(tableCellBorders72);

            tableStyleProperties90.Append(runPropertiesBaseStyle72);
            tableStyleProperties90.Append(tableStyleConditionalFormattingTableProperties72);
            tableStyleProperties90.Append(tableStyleConditionalFormattingTableCellProperties72);

            // Only Band1 is styled for both directions. Band2 columns and rows stay unshaded,
            // which produces the alternating pattern.
            TableStyleProperties tableStyleProperties91 = new TableStyleProperties() { Type = TableStyleOverrideValues.Band1Vertical };

            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties73 = new TableStyleConditionalFormattingTableProperties();

            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties73 = new TableStyleConditionalFormattingTableCellProperties();
            // Clear pattern with color auto means the cell shows just the Fill. Fill is the
            // literal light grey, and the theme fill with a shade is the theme-based equivalent.
            Shading shading30 = new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "F2F2F2", ThemeFill = ThemeColorValues.Background1, ThemeFillShade = "F2" };

            tableStyleConditionalFormattingTableCellProperties73.Append(shading30);

            tableStyleProperties91.Append(tableStyleConditionalFormattingTableProperties73);
            tableStyleProperties91.Append(tableStyleConditionalFormattingTableCellProperties73);

            // Horizontal banding repeats the same shading for rows. A cell in both a Band1 row and
            // a Band1 column gets the same fill either way.
            TableStyleProperties tableStyleProperties92 = new TableStyleProperties() { Type = TableStyleOverrideValues.Band1Horizontal };

            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties74 = new TableStyleConditionalFormattingTableProperties();

            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties74 = new TableStyleConditionalFormattingTableCellProperties();
            Shading shading31 = new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = "F2F2F2", ThemeFill = ThemeColorValues.Background1, ThemeFillShade = "F2" };

            tableStyleConditionalFormattingTableCellProperties74.Append(shading31);

            tableStyleProperties92.Append(tableStyleConditionalFormattingTableProperties74);
            tableStyleProperties92.Append(tableStyleConditionalFormattingTableCellProperties74);

            // NorthEastCell targets the top-right cell, where the first row and last column meet.
            // Setting its left border to nil keeps that header corner free of a vertical line.
            TableStyleProperties tableStyleProperties93 = new TableStyleProperties() { Type = TableStyleOverrideValues.NorthEastCell };

            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties75 = new TableStyleConditionalFormattingTableProperties();

            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties75 = new TableStyleConditionalFormattingTableCellProperties();

            TableCellBorders tableCellBorders73 = new TableCellBorders();
            LeftBorder leftBorder30 = new LeftBorder() { Val = BorderValues.Nil };

            tableCellBorders73.Append(leftBorder30);

            tableStyleConditionalFormattingTableCellProperties75.Append(tableCellBorders73);

            tableStyleProperties93.Append(tableStyleConditionalFormattingTableProperties75);
            tableStyleProperties93.Append(tableStyleConditionalFormattingTableCellProperties75);

            // NorthWestCell targets the top-left cell, which receives both the header row's bottom
            // border and the first column's right border. This override removes the right one, so
            // that corner cell keeps only its bottom rule.
            TableStyleProperties tableStyleProperties94 = new TableStyleProperties() { Type = TableStyleOverrideValues.NorthWestCell };

            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties76 = new TableStyleConditionalFormattingTableProperties();

            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties76 = new TableStyleConditionalFormattingTableCellProperties();

            TableCellBorders tableCellBorders74 = new TableCellBorders();
            RightBorder rightBorder30 = new RightBorder() { Val = BorderValues.Nil };

            tableCellBorders74.Append(rightBorder30);

            tableStyleConditionalFormattingTableCellProperties76.Append(tableCellBorders74);

            tableStyleProperties94.Append(tableStyleConditionalFormattingTableProperties76);
            tableStyleProperties94.Append(tableStyleConditionalFormattingTableCellProperties76);

            // The append order follows the WordprocessingML sequence: name, basedOn, uiPriority,
            // rsid, then paragraph, table and conditional properties. Reordering these lines can
            // yield a document that strict validators or Word reject.
            style.Append(styleName15);
            style.Append(basedOn15);
            style.Append(uIPriority27);
            style.Append(rsid6);
            style.Append(styleParagraphProperties15);
            style.Append(styleTableProperties15);
            // The conditional blocks are appended after the table properties, as the schema
            // sequence requires. Their order among themselves only changes the serialized order;
            // which block applies is decided by each block's Type.
            style.Append(tableStyleProperties87);
            style.Append(tableStyleProperties88);
            style.Append(tableStyleProperties89);
            style.Append(tableStyleProperties90);
            style.Append(tableStyleProperties91);
            style.Append(tableStyleProperties92);
            style.Append(tableStyleProperties93);
            style.Append(tableStyleProperties94);

            // The style is not yet attached to any document; the caller must append it to a Styles
            // element for tables to be able to refer to PlainTable3.
            return style;
        }
        #endregion
    #pragma warning restore CS8602 // Note: Warnings suppressed for style creation code.
    }
}
