/*
 * Builds one Word table style in the "List Table 7 Colorful" family as an Open XML Style element,
 * inside a single private method of the partial helper class. The theme color argument picks the
 * style id, the display name and the RGB fallback values. Text1 keeps the neutral defaults, and
 * any other non-accent value makes the call return null before anything is built. The method then
 * creates each child element fresh: the whole-table defaults, the header and total rows, the first
 * and last columns, the row and column bands, and the four corner cells. It appends them to the
 * style in schema order at the end. No state is shared between calls, and each call returns a new
 * tree that is not yet attached to anything.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers
{
    public static partial class XmlTableStyleHelper
    {
        /// <summary>
        /// Returns a Style of type table, not yet attached, that a caller can add to a Styles part;
        /// a null result means this color has no variant here, so callers must check for it.
        /// Example: Accent2 gives id "ListTable7Colorful-Accent2", run color C45911, border color
        /// ED7D31 and band fill FBE4D5, each paired with the Accent2 theme slot.
        /// </summary>
        private static Style GetTableStyleListTable7(ThemeColorValues themeColor)
        {
            // These defaults survive only when themeColor is Text1, the one value besides the six
            // accents that gets past the guard below; they describe the plain, non-accent variant.
            string styleId = "ListTable7Colorful";
            string tableStyleListTable7Colorful2 = "List Table 7 Colorful";
            // textColor feeds the whole-table run color, color feeds the four edge borders, and
            // bandFillColor feeds the two band shadings; each is an RGB hex fallback written next
            // to a theme reference. themeFillTint is not changed by any branch, so all variants
            // share it.
            StringValue textColor = "000000";
            StringValue color = "000000";
            StringValue bandFillColor = "CCCCCC";
            StringValue themeFillTint = "33";
            // Each accent branch sets all five values together, so the id, the name and the colors
            // always match one accent; a new variant needs a new branch that sets all five.
            if (themeColor == ThemeColorValues.Accent1)
            {
                styleId = "ListTable7Colorful-Accent1";
                tableStyleListTable7Colorful2 = "List Table 7 Colorful Accent 1";
                textColor = "2F5496";
                color = "4472C4";
                bandFillColor = "D9E2F3";
            }
            else if (themeColor == ThemeColorValues.Accent2)
            {
                styleId = "ListTable7Colorful-Accent2";
                tableStyleListTable7Colorful2 = "List Table 7 Colorful Accent 2";
                textColor = "C45911";
                color = "ED7D31";
                bandFillColor = "FBE4D5";
            }
            else if (themeColor == ThemeColorValues.Accent3)
            {
                styleId = "ListTable7Colorful-Accent3";
                tableStyleListTable7Colorful2 = "List Table 7 Colorful Accent 3";
                textColor = "7B7B7B";
                color = "A5A5A5";
                bandFillColor = "EDEDED";
            }
            else if (themeColor == ThemeColorValues.Accent4)
            {
                styleId = "ListTable7Colorful-Accent4";
                tableStyleListTable7Colorful2 = "List Table 7 Colorful Accent 4";
                textColor = "BF8F00";
                color = "FFC000";
                bandFillColor = "FFF2CC";
            }
            else if (themeColor == ThemeColorValues.Accent5)
            {
                styleId = "ListTable7Colorful-Accent5";
                tableStyleListTable7Colorful2 = "List Table 7 Colorful Accent 5";
                textColor = "2E74B5";
                color = "5B9BD5";
                bandFillColor = "DEEAF6";
            }
            else if (themeColor == ThemeColorValues.Accent6)
            {
                styleId = "ListTable7Colorful-Accent6";
                tableStyleListTable7Colorful2 = "List Table 7 Colorful Accent 6";
                textColor = "538135";
                color = "70AD47";
                bandFillColor = "E2EFD9";
            }
            else if (themeColor != ThemeColorValues.Text1)
            {
                // Any other theme value, for example Background1, ends here with null, before any
                // element has been created.
                return null;
            }

            // The StyleId is what a table's style reference points to; style ids must be unique
            // within a styles part, so a document should not receive the same variant twice.
            Style style = new Style
            {
                Type = StyleValues.Table,
                StyleId = styleId
            };
            StyleName styleName = new StyleName
            {
                Val = tableStyleListTable7Colorful2
            };
            // Properties not set in this style are resolved through the style named TableNormal.
            BasedOn basedOn = new BasedOn
            {
                Val = "TableNormal"
            };
            // UI priority sets where Word lists the style in its gallery; lower numbers sort
            // first.
            UIPriority uIPriority = new UIPriority
            {
                Val = 52
            };
            // A fixed revision-save id; it carries no formatting.
            Rsid rsid = new Rsid
            {
                Val = "00740E1E"
            };
            // Whole-table paragraph defaults are no space after and a line value of 240 with the
            // Auto rule. Open XML measures that value in 240ths of a line, so this is exactly
            // single spacing.
            StyleParagraphProperties styleParagraphProperties = new StyleParagraphProperties();
            SpacingBetweenLines spacingBetweenLines = new SpacingBetweenLines
            {
                After = "0",
                Line = "240",
                LineRule = LineSpacingRuleValues.Auto
            };
            styleParagraphProperties.Append(spacingBetweenLines);
            StyleRunProperties styleRunProperties = new StyleRunProperties();
            // The whole-table text color is the theme color, with textColor as the RGB fallback.
            Color color2 = new Color
            {
                Val = textColor,
                ThemeColor = themeColor
            };
            // Only the accent variants get a theme shade. With Text1 the run color is the theme
            // text color without a shade, which matches its 000000 fallback.
            if (themeColor != ThemeColorValues.Text1)
            {
                color2.ThemeShade = "BF";
            }

            styleRunProperties.Append(color2);
            // A band size of 1 makes each row band and each column band one row or column wide, so
            // the Band1 shading below falls on every other row and every other column.
            StyleTableProperties styleTableProperties = new StyleTableProperties();
            TableStyleRowBandSize tableStyleRowBandSize = new TableStyleRowBandSize
            {
                Val = 1
            };
            TableStyleColumnBandSize tableStyleColumnBandSize = new TableStyleColumnBandSize
            {
                Val = 1
            };
            styleTableProperties.Append(tableStyleRowBandSize);
            styleTableProperties.Append(tableStyleColumnBandSize);
            // This is the header row override. Each of the four edge overrides builds its own
            // fonts, italics, size, borders and shading objects instead of sharing one set. An
            // Open XML element can have only one parent, and appending an element that is already
            // attached throws.
            TableStyleProperties tableStyleProperties = new TableStyleProperties
            {
                Type = TableStyleOverrideValues.FirstRow
            };
            RunPropertiesBaseStyle runPropertiesBaseStyle = new RunPropertiesBaseStyle();
            // The major theme fonts apply to every script slot, so the header text follows the
            // document theme's heading font rather than a fixed typeface.
            RunFonts runFonts = new RunFonts
            {
                AsciiTheme = ThemeFontValues.MajorHighAnsi,
                HighAnsiTheme = ThemeFontValues.MajorHighAnsi,
                EastAsiaTheme = ThemeFontValues.MajorEastAsia,
                ComplexScriptTheme = ThemeFontValues.MajorBidi
            };
            Italic italic = new Italic();
            ItalicComplexScript italicComplexScript = new ItalicComplexScript();
            // Font size is given in half-points, so 26 is 13 pt. The same value is repeated in all
            // four edge overrides.
            FontSize fontSize = new FontSize
            {
                Val = "26"
            };
            runPropertiesBaseStyle.Append(runFonts);
            runPropertiesBaseStyle.Append(italic);
            runPropertiesBaseStyle.Append(italicComplexScript);
            runPropertiesBaseStyle.Append(fontSize);
            TableStyleConditionalFormattingTableProperties conditionalFormattingTableProperties = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableCellProperties = new TableStyleConditionalFormattingTableCellProperties();
            TableCellBorders tableCellBorders = new TableCellBorders();
            // The header row gets only a bottom border. Size is in eighths of a point, so 4 is
            // half a point, drawn in the variant's border color with the theme reference alongside
            // it.
            BottomBorder bottomBorder = new BottomBorder
            {
                Val = BorderValues.Single,
                Color = color,
                ThemeColor = themeColor,
                Size = 4u,
                Space = 0u
            };
            tableCellBorders.Append(bottomBorder);
            // Clear shading with a Background1 theme fill and a white fallback, so the header
            // cells show the background fill rather than the band color.
            Shading shading = new Shading
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = "FFFFFF",
                ThemeFill = ThemeColorValues.Background1
            };
            tableCellProperties.Append(tableCellBorders);
            tableCellProperties.Append(shading);
            // The children are appended as rPr, tblPr, tcPr, which is the sequence the schema
            // defines inside a conditional override.
            tableStyleProperties.Append(runPropertiesBaseStyle);
            tableStyleProperties.Append(conditionalFormattingTableProperties);
            tableStyleProperties.Append(tableCellProperties);
            // The total row mirrors the header row, with its single border on the top edge so that
            // the line separates it from the body rows above.
            TableStyleProperties tableStyleProperties2 = new TableStyleProperties
            {
                Type = TableStyleOverrideValues.LastRow
            };
            RunPropertiesBaseStyle runPropertiesBaseStyle2 = new RunPropertiesBaseStyle();
            RunFonts runFonts2 = new RunFonts
            {
                AsciiTheme = ThemeFontValues.MajorHighAnsi,
                HighAnsiTheme = ThemeFontValues.MajorHighAnsi,
                EastAsiaTheme = ThemeFontValues.MajorEastAsia,
                ComplexScriptTheme = ThemeFontValues.MajorBidi
            };
            Italic italic2 = new Italic();
            ItalicComplexScript italicComplexScript2 = new ItalicComplexScript();
            FontSize fontSize2 = new FontSize
            {
                Val = "26"
            };
            runPropertiesBaseStyle2.Append(runFonts2);
            runPropertiesBaseStyle2.Append(italic2);
            runPropertiesBaseStyle2.Append(italicComplexScript2);
            runPropertiesBaseStyle2.Append(fontSize2);
            TableStyleConditionalFormattingTableProperties conditionalFormattingTableProperties2 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableCellProperties2 = new TableStyleConditionalFormattingTableCellProperties();
            TableCellBorders tableCellBorders2 = new TableCellBorders();
            TopBorder topBorder = new TopBorder
            {
                Val = BorderValues.Single,
                Color = color,
                ThemeColor = themeColor,
                Size = 4u,
                Space = 0u
            };
            tableCellBorders2.Append(topBorder);
            Shading shading2 = new Shading
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = "FFFFFF",
                ThemeFill = ThemeColorValues.Background1
            };
            tableCellProperties2.Append(tableCellBorders2);
            tableCellProperties2.Append(shading2);
            tableStyleProperties2.Append(runPropertiesBaseStyle2);
            tableStyleProperties2.Append(conditionalFormattingTableProperties2);
            tableStyleProperties2.Append(tableCellProperties2);
            // The first column uses the same font treatment and background shading as the rows.
            // Its paragraphs are right-aligned and it has a single border on its right edge.
            TableStyleProperties tableStyleProperties3 = new TableStyleProperties
            {
                Type = TableStyleOverrideValues.FirstColumn
            };
            StyleParagraphProperties styleParagraphProperties2 = new StyleParagraphProperties();
            // Right justification appears only in this override, so every other part of the table
            // keeps the default alignment.
            Justification justification = new Justification
            {
                Val = JustificationValues.Right
            };
            styleParagraphProperties2.Append(justification);
            RunPropertiesBaseStyle runPropertiesBaseStyle3 = new RunPropertiesBaseStyle();
            RunFonts runFonts3 = new RunFonts
            {
                AsciiTheme = ThemeFontValues.MajorHighAnsi,
                HighAnsiTheme = ThemeFontValues.MajorHighAnsi,
                EastAsiaTheme = ThemeFontValues.MajorEastAsia,
                ComplexScriptTheme = ThemeFontValues.MajorBidi
            };
            Italic italic3 = new Italic();
            ItalicComplexScript italicComplexScript3 = new ItalicComplexScript();
            FontSize fontSize3 = new FontSize
            {
                Val = "26"
            };
            runPropertiesBaseStyle3.Append(runFonts3);
            runPropertiesBaseStyle3.Append(italic3);
            runPropertiesBaseStyle3.Append(italicComplexScript3);
            runPropertiesBaseStyle3.Append(fontSize3);
            TableStyleConditionalFormattingTableProperties conditionalFormattingTableProperties3 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableCellProperties3 = new TableStyleConditionalFormattingTableCellProperties();
            TableCellBorders tableCellBorders3 = new TableCellBorders();
            // This right border, together with the last column's left border, frames the body
            // between the two edge columns.
            RightBorder rightBorder = new RightBorder
            {
                Val = BorderValues.Single,
                Color = color,
                ThemeColor = themeColor,
                Size = 4u,
                Space = 0u
            };
            tableCellBorders3.Append(rightBorder);
            Shading shading3 = new Shading
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = "FFFFFF",
                ThemeFill = ThemeColorValues.Background1
            };
            tableCellProperties3.Append(tableCellBorders3);
            tableCellProperties3.Append(shading3);
            // Paragraph properties go in before run properties here, following the schema order
            // pPr, rPr, tblPr, tcPr.
            tableStyleProperties3.Append(styleParagraphProperties2);
            tableStyleProperties3.Append(runPropertiesBaseStyle3);
            tableStyleProperties3.Append(conditionalFormattingTableProperties3);
            tableStyleProperties3.Append(tableCellProperties3);
            // The last column mirrors the first, with its border on the left edge and no change to
            // justification.
            TableStyleProperties tableStyleProperties4 = new TableStyleProperties
            {
                Type = TableStyleOverrideValues.LastColumn
            };
            RunPropertiesBaseStyle runPropertiesBaseStyle4 = new RunPropertiesBaseStyle();
            RunFonts runFonts4 = new RunFonts
            {
                AsciiTheme = ThemeFontValues.MajorHighAnsi,
                HighAnsiTheme = ThemeFontValues.MajorHighAnsi,
                EastAsiaTheme = ThemeFontValues.MajorEastAsia,
                ComplexScriptTheme = ThemeFontValues.MajorBidi
            };
            Italic italic4 = new Italic();
            ItalicComplexScript italicComplexScript4 = new ItalicComplexScript();
            FontSize fontSize4 = new FontSize
            {
                Val = "26"
            };
            runPropertiesBaseStyle4.Append(runFonts4);
            runPropertiesBaseStyle4.Append(italic4);
            runPropertiesBaseStyle4.Append(italicComplexScript4);
            runPropertiesBaseStyle4.Append(fontSize4);
            TableStyleConditionalFormattingTableProperties conditionalFormattingTableProperties4 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableCellProperties4 = new TableStyleConditionalFormattingTableCellProperties();
            TableCellBorders tableCellBorders4 = new TableCellBorders();
            LeftBorder leftBorder = new LeftBorder
            {
                Val = BorderValues.Single,
                Color = color,
                ThemeColor = themeColor,
                Size = 4u,
                Space = 0u
            };
            tableCellBorders4.Append(leftBorder);
            Shading shading4 = new Shading
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = "FFFFFF",
                ThemeFill = ThemeColorValues.Background1
            };
            tableCellProperties4.Append(tableCellBorders4);
            tableCellProperties4.Append(shading4);
            tableStyleProperties4.Append(runPropertiesBaseStyle4);
            tableStyleProperties4.Append(conditionalFormattingTableProperties4);
            tableStyleProperties4.Append(tableCellProperties4);
            // Odd column bands change only shading: theme color plus tint, with bandFillColor as
            // the RGB fallback. Borders and fonts stay as they are.
            TableStyleProperties tableStyleProperties5 = new TableStyleProperties
            {
                Type = TableStyleOverrideValues.Band1Vertical
            };
            TableStyleConditionalFormattingTableProperties conditionalFormattingTableProperties5 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableCellProperties5 = new TableStyleConditionalFormattingTableCellProperties();
            Shading shading5 = new Shading
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = bandFillColor,
                ThemeFill = themeColor,
                ThemeFillTint = themeFillTint
            };
            tableCellProperties5.Append(shading5);
            tableStyleProperties5.Append(conditionalFormattingTableProperties5);
            tableStyleProperties5.Append(tableCellProperties5);
            // Odd row bands use an identical but separately built shading. A cell where an odd row
            // meets an odd column therefore ends up with the same fill either way.
            TableStyleProperties tableStyleProperties6 = new TableStyleProperties
            {
                Type = TableStyleOverrideValues.Band1Horizontal
            };
            TableStyleConditionalFormattingTableProperties conditionalFormattingTableProperties6 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableCellProperties6 = new TableStyleConditionalFormattingTableCellProperties();
            Shading shading6 = new Shading
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = bandFillColor,
                ThemeFill = themeColor,
                ThemeFillTint = themeFillTint
            };
            tableCellProperties6.Append(shading6);
            tableStyleProperties6.Append(conditionalFormattingTableProperties6);
            tableStyleProperties6.Append(tableCellProperties6);
            // The top-right corner cell sets a nil left border, which removes the last column's
            // left border in that one cell.
            TableStyleProperties tableStyleProperties7 = new TableStyleProperties
            {
                Type = TableStyleOverrideValues.NorthEastCell
            };
            TableStyleConditionalFormattingTableProperties conditionalFormattingTableProperties7 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableCellProperties7 = new TableStyleConditionalFormattingTableCellProperties();
            TableCellBorders tableCellBorders5 = new TableCellBorders();
            LeftBorder leftBorder2 = new LeftBorder
            {
                Val = BorderValues.Nil
            };
            tableCellBorders5.Append(leftBorder2);
            tableCellProperties7.Append(tableCellBorders5);
            tableStyleProperties7.Append(conditionalFormattingTableProperties7);
            tableStyleProperties7.Append(tableCellProperties7);
            // The top-left corner cell sets a nil right border, which removes the first column's
            // right border there.
            TableStyleProperties tableStyleProperties8 = new TableStyleProperties
            {
                Type = TableStyleOverrideValues.NorthWestCell
            };
            TableStyleConditionalFormattingTableProperties conditionalFormattingTableProperties8 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableCellProperties8 = new TableStyleConditionalFormattingTableCellProperties();
            TableCellBorders tableCellBorders6 = new TableCellBorders();
            RightBorder rightBorder2 = new RightBorder
            {
                Val = BorderValues.Nil
            };
            tableCellBorders6.Append(rightBorder2);
            tableCellProperties8.Append(tableCellBorders6);
            tableStyleProperties8.Append(conditionalFormattingTableProperties8);
            tableStyleProperties8.Append(tableCellProperties8);
            // The bottom-right corner repeats the top-right rule: a nil left border, clearing the
            // last column's left line in the total row.
            TableStyleProperties tableStyleProperties9 = new TableStyleProperties
            {
                Type = TableStyleOverrideValues.SouthEastCell
            };
            TableStyleConditionalFormattingTableProperties conditionalFormattingTableProperties9 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableCellProperties9 = new TableStyleConditionalFormattingTableCellProperties();
            TableCellBorders tableCellBorders7 = new TableCellBorders();
            LeftBorder leftBorder3 = new LeftBorder
            {
                Val = BorderValues.Nil
            };
            tableCellBorders7.Append(leftBorder3);
            tableCellProperties9.Append(tableCellBorders7);
            tableStyleProperties9.Append(conditionalFormattingTableProperties9);
            tableStyleProperties9.Append(tableCellProperties9);
            // The bottom-left corner repeats the top-left rule: a nil right border, clearing the
            // first column's right line in the total row.
            TableStyleProperties tableStyleProperties10 = new TableStyleProperties
            {
                Type = TableStyleOverrideValues.SouthWestCell
            };
            TableStyleConditionalFormattingTableProperties conditionalFormattingTableProperties10 = new TableStyleConditionalFormattingTableProperties();
            TableStyleConditionalFormattingTableCellProperties tableCellProperties10 = new TableStyleConditionalFormattingTableCellProperties();
            TableCellBorders tableCellBorders8 = new TableCellBorders();
            RightBorder rightBorder3 = new RightBorder
            {
                Val = BorderValues.Nil
            };
            tableCellBorders8.Append(rightBorder3);
            tableCellProperties10.Append(tableCellBorders8);
            tableStyleProperties10.Append(conditionalFormattingTableProperties10);
            tableStyleProperties10.Append(tableCellProperties10);
            // Children are added only now, after all of them are built. The order is name,
            // basedOn, uiPriority, rsid, pPr, rPr, tblPr, then the tblStylePr entries; the schema
            // fixes this sequence, and children out of order can fail validation.
            style.Append(styleName);
            style.Append(basedOn);
            style.Append(uIPriority);
            style.Append(rsid);
            style.Append(styleParagraphProperties);
            style.Append(styleRunProperties);
            style.Append(styleTableProperties);
            // The conditional overrides follow the same order as the schema's list of table
            // regions: first row, last row, first column, last column, the bands, then the
            // corners.
            style.Append(tableStyleProperties);
            style.Append(tableStyleProperties2);
            style.Append(tableStyleProperties3);
            style.Append(tableStyleProperties4);
            style.Append(tableStyleProperties5);
            style.Append(tableStyleProperties6);
            style.Append(tableStyleProperties7);
            style.Append(tableStyleProperties8);
            style.Append(tableStyleProperties9);
            style.Append(tableStyleProperties10);
            // The returned style has no parent yet; a caller can append it to one Styles element,
            // and only once.
            return style;
        }
    }
}
