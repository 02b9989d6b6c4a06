/*
 * Builds a detached Open XML table style for the "List Table 2" family, with one variant for Text1
 * and for each of Accent1 to Accent6. The theme color picks a style id, a display name and two hex
 * colors, and these are written next to the theme references on borders and band shading. The
 * result has top, bottom and inside horizontal borders, bold text in the first and last row and
 * column, and fill on odd row and column bands. The returned Style is not attached to any
 * document, and any other theme color returns null instead of a style.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers;

public static partial class XmlTableStyleHelper
{
    /// <summary>
    /// The same themeColor that selects the branch is also written as ThemeColor and ThemeFill, so
    /// each border and fill carries both a theme link and a fixed hex value. For example, Accent4
    /// gives "ListTable2-Accent4", borders colored "FFD966" and band fill "FFF2CC".
    /// </summary>
    private static Style GetTableStyleListTable2(ThemeColorValues themeColor)
    {
        string styleId, styleName;
        // StringValue lets these be assigned straight to the Color and Fill attributes. Despite
        // its name, firstRowColor colors every border and is not used for the header row, and
        // otherRowsColor fills the odd bands.
        StringValue firstRowColor, otherRowsColor;

        // Text1 keeps the bare id and name, while each accent adds an "-AccentN" suffix to the id
        // and " Accent N" to the name.
        if (themeColor == ThemeColorValues.Text1)
        {
            styleId = "ListTable2";
            styleName = "List Table 2";
            firstRowColor = "666666";
            otherRowsColor = "CCCCCC";
        }
        else if (themeColor == ThemeColorValues.Accent1)
        {
            styleId = "ListTable2-Accent1";
            styleName = "List Table 2 Accent 1";
            firstRowColor = "8EAADB";
            otherRowsColor = "D9E2F3";
        }
        else if (themeColor == ThemeColorValues.Accent2)
        {
            styleId = "ListTable2-Accent2";
            styleName = "List Table 2 Accent 2";
            firstRowColor = "F4B083";
            otherRowsColor = "FBE4D5";
        }
        else if (themeColor == ThemeColorValues.Accent3)
        {
            styleId = "ListTable2-Accent3";
            styleName = "List Table 2 Accent 3";
            firstRowColor = "C9C9C9";
            otherRowsColor = "EDEDED";
        }
        else if (themeColor == ThemeColorValues.Accent4)
        {
            styleId = "ListTable2-Accent4";
            styleName = "List Table 2 Accent 4";
            firstRowColor = "FFD966";
            otherRowsColor = "FFF2CC";
        }
        else if (themeColor == ThemeColorValues.Accent5)
        {
            styleId = "ListTable2-Accent5";
            styleName = "List Table 2 Accent 5";
            firstRowColor = "9CC2E5";
            otherRowsColor = "DEEAF6";
        }
        else if (themeColor == ThemeColorValues.Accent6)
        {
            styleId = "ListTable2-Accent6";
            styleName = "List Table 2 Accent 6";
            firstRowColor = "A8D08D";
            otherRowsColor = "E2EFD9";
        }
        else
        {
            // Values such as Background1 or Hyperlink reach this branch, so callers must check for
            // null before appending the result.
            return null;
        }

        // Type must be Table, because the conditional TableStyleProperties blocks added below
        // apply only to table styles.
        Style style1 = new Style() { Type = StyleValues.Table, StyleId = styleId };
        StyleName styleName1 = new StyleName() { Val = styleName };
        // Anything this style leaves unset, such as cell margins, is inherited from the style with
        // id "TableNormal".
        BasedOn basedOn1 = new BasedOn() { Val = "TableNormal" };
        UIPriority uIPriority1 = new UIPriority() { Val = 47 };
        Rsid rsid1 = new Rsid() { Val = "00740E1E" };

        StyleParagraphProperties styleParagraphProperties1 = new StyleParagraphProperties();
        // After "0" removes the gap after each paragraph in a cell. With the Auto rule, Line is
        // measured in 240ths of a line, so "240" means single spacing.
        SpacingBetweenLines spacingBetweenLines3 = new SpacingBetweenLines() { After = "0", Line = "240", LineRule = LineSpacingRuleValues.Auto };
        styleParagraphProperties1.Append(spacingBetweenLines3);

        StyleTableProperties styleTableProperties1 = new StyleTableProperties();
        // A band size of 1 makes each band one row or one column wide, so shading alternates on
        // every row and column.
        TableStyleRowBandSize tableStyleRowBandSize1 = new TableStyleRowBandSize() { Val = 1 };
        TableStyleColumnBandSize tableStyleColumnBandSize1 = new TableStyleColumnBandSize() { Val = 1 };
        TableBorders tableBorders1 = new TableBorders();
        // Only horizontal rules are defined, with no left, right or inside vertical borders. Size
        // is in eighths of a point, so 4U draws a half-point line.
        TopBorder topBorder1 = new TopBorder() { Val = BorderValues.Single, Color = firstRowColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U };
        BottomBorder bottomBorder1 = new BottomBorder() { Val = BorderValues.Single, Color = firstRowColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U };
        InsideHorizontalBorder insideHorizontalBorder1 = new InsideHorizontalBorder() { Val = BorderValues.Single, Color = firstRowColor, ThemeColor = themeColor, ThemeTint = "99", Size = 4U, Space = 0U };

        tableBorders1.Append(topBorder1);
        tableBorders1.Append(bottomBorder1);
        tableBorders1.Append(insideHorizontalBorder1);

        styleTableProperties1.Append(tableStyleRowBandSize1);
        styleTableProperties1.Append(tableStyleColumnBandSize1);
        styleTableProperties1.Append(tableBorders1);

        // The four edge overrides only add bold. BoldComplexScript is added as well, so
        // complex-script text in those cells is bolded too.
        TableStyleProperties tableStyleProperties1 = new TableStyleProperties() { Type = TableStyleOverrideValues.FirstRow };

        RunPropertiesBaseStyle runPropertiesBaseStyle17 = new RunPropertiesBaseStyle();
        Bold bold22 = new Bold();
        BoldComplexScript boldComplexScript22 = new BoldComplexScript();

        runPropertiesBaseStyle17.Append(bold22);
        runPropertiesBaseStyle17.Append(boldComplexScript22);
        tableStyleProperties1.Append(runPropertiesBaseStyle17);

        TableStyleProperties tableStyleProperties2 = new TableStyleProperties() { Type = TableStyleOverrideValues.LastRow };

        RunPropertiesBaseStyle runPropertiesBaseStyle18 = new RunPropertiesBaseStyle();
        Bold bold23 = new Bold();
        BoldComplexScript boldComplexScript23 = new BoldComplexScript();

        runPropertiesBaseStyle18.Append(bold23);
        runPropertiesBaseStyle18.Append(boldComplexScript23);
        tableStyleProperties2.Append(runPropertiesBaseStyle18);

        TableStyleProperties tableStyleProperties3 = new TableStyleProperties() { Type = TableStyleOverrideValues.FirstColumn };

        RunPropertiesBaseStyle runPropertiesBaseStyle19 = new RunPropertiesBaseStyle();
        Bold bold24 = new Bold();
        BoldComplexScript boldComplexScript24 = new BoldComplexScript();

        runPropertiesBaseStyle19.Append(bold24);
        runPropertiesBaseStyle19.Append(boldComplexScript24);
        tableStyleProperties3.Append(runPropertiesBaseStyle19);

        TableStyleProperties tableStyleProperties4 = new TableStyleProperties() { Type = TableStyleOverrideValues.LastColumn };

        RunPropertiesBaseStyle runPropertiesBaseStyle20 = new RunPropertiesBaseStyle();
        Bold bold25 = new Bold();
        BoldComplexScript boldComplexScript25 = new BoldComplexScript();

        runPropertiesBaseStyle20.Append(bold25);
        runPropertiesBaseStyle20.Append(boldComplexScript25);
        tableStyleProperties4.Append(runPropertiesBaseStyle20);

        // The vertical and horizontal odd bands get identical shading, so a cell in an odd row or
        // an odd column is filled. Even bands have no override and stay unfilled.
        TableStyleProperties tableStyleProperties5 = new TableStyleProperties() { Type = TableStyleOverrideValues.Band1Vertical };

        TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties9 = new TableStyleConditionalFormattingTableProperties();
        TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties29 = new TableStyleConditionalFormattingTableCellProperties();
        Shading shading27 = new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = otherRowsColor, ThemeFill = themeColor, ThemeFillTint = "33" };

        tableStyleConditionalFormattingTableCellProperties29.Append(shading27);

        // The empty table-properties element is placed before the cell properties, following the
        // child order used inside a conditional block.
        tableStyleProperties5.Append(tableStyleConditionalFormattingTableProperties9);
        tableStyleProperties5.Append(tableStyleConditionalFormattingTableCellProperties29);

        TableStyleProperties tableStyleProperties6 = new TableStyleProperties() { Type = TableStyleOverrideValues.Band1Horizontal };

        TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties10 = new TableStyleConditionalFormattingTableProperties();
        TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties30 = new TableStyleConditionalFormattingTableCellProperties();
        Shading shading28 = new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = otherRowsColor, ThemeFill = themeColor, ThemeFillTint = "33" };

        tableStyleConditionalFormattingTableCellProperties30.Append(shading28);

        tableStyleProperties6.Append(tableStyleConditionalFormattingTableProperties10);
        tableStyleProperties6.Append(tableStyleConditionalFormattingTableCellProperties30);
        

        // Append does not reorder children, so this sequence sets the element order in the saved
        // XML: name, basedOn, uiPriority, rsid, pPr, tblPr, then the tblStylePr blocks. Moving an
        // element out of this order can make the part fail schema validation.
        style1.Append(styleName1);
        style1.Append(basedOn1);
        style1.Append(uIPriority1);
        style1.Append(rsid1);
        style1.Append(styleParagraphProperties1);
        style1.Append(styleTableProperties1);
        style1.Append(tableStyleProperties1);
        style1.Append(tableStyleProperties2);
        style1.Append(tableStyleProperties3);
        style1.Append(tableStyleProperties4);
        style1.Append(tableStyleProperties5);
        style1.Append(tableStyleProperties6);

        // Each call builds a new element tree, so the result can be appended to a document's
        // styles without being shared with earlier calls.
        return style1;
    }
}
