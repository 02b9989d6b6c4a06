/*
 * Builds a WordprocessingML table style for one theme color and returns it as a detached element
 * tree, or null when the color is not Text1 or Accent1 through Accent6. The if-chain picks the
 * style id, the display name and three literal hex colors: border, header fill and band fill. One
 * shared builder then applies them to the base table borders and to six conditional formats, for
 * the header row, last row, first column, last column and the odd vertical and horizontal bands.
 * Every border and shading sets both a theme color and a literal hex value, so a reader of the
 * document can resolve the theme color or fall back to the literal one. Children are appended in
 * the order the WordprocessingML schema requires for style content.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers
{
    public static partial class XmlTableStyleHelper
    {
        /// <summary>
        /// Each call creates new elements, so the returned Style has no parent yet and can be
        /// appended to one styles container. The caller must handle the null result for unsupported
        /// theme colors.
        /// </summary>
        private static Style GetTableStyleListTable4(ThemeColorValues themeColor)
        {
            // StringValue converts implicitly from string, so each branch can assign hex literals
            // directly. Every branch that does not return sets all five locals, which lets the
            // compiler accept them as definitely assigned.
            DocumentFormat.OpenXml.StringValue borderColor;
            DocumentFormat.OpenXml.StringValue headerFill;
            DocumentFormat.OpenXml.StringValue bandFill;
            string styleId;
            string styleName;

            // Example: Accent2 gives the id "ListTable4-Accent2", the name "List Table 4 Accent
            // 2", border F4B083, header ED7D31 and band FBE4D5.
            if (themeColor == ThemeColorValues.Text1)
            {
                styleId = "ListTable4";
                styleName = "List Table 4";
                borderColor = "666666";
                headerFill = "000000";
                bandFill = "CCCCCC";
            }
            else if (themeColor == ThemeColorValues.Accent1)
            {
                styleId = "ListTable4-Accent1";
                styleName = "List Table 4 Accent 1";
                borderColor = "8EAADB";
                headerFill = "4472C4";
                bandFill = "D9E2F3";
            }
            else if (themeColor == ThemeColorValues.Accent2)
            {
                styleId = "ListTable4-Accent2";
                styleName = "List Table 4 Accent 2";
                borderColor = "F4B083";
                headerFill = "ED7D31";
                bandFill = "FBE4D5";
            }
            else if (themeColor == ThemeColorValues.Accent3)
            {
                styleId = "ListTable4-Accent3";
                styleName = "List Table 4 Accent 3";
                borderColor = "C9C9C9";
                headerFill = "A5A5A5";
                bandFill = "EDEDED";
            }
            else if (themeColor == ThemeColorValues.Accent4)
            {
                styleId = "ListTable4-Accent4";
                styleName = "List Table 4 Accent 4";
                borderColor = "FFD966";
                headerFill = "FFC000";
                bandFill = "FFF2CC";
            }
            else if (themeColor == ThemeColorValues.Accent5)
            {
                styleId = "ListTable4-Accent5";
                styleName = "List Table 4 Accent 5";
                borderColor = "9CC2E5";
                headerFill = "5B9BD5";
                bandFill = "DEEAF6";
            }
            else if (themeColor == ThemeColorValues.Accent6)
            {
                styleId = "ListTable4-Accent6";
                styleName = "List Table 4 Accent 6";
                borderColor = "A8D08D";
                headerFill = "70AD47";
                bandFill = "E2EFD9";
            }
            else
            {
                // Any other theme color, such as Dark1 or Hyperlink, ends here before any element
                // is built.
                return null;
            }

            // StyleId is the key that a table's style reference must match. Ids from different
            // branches differ, so several accent variants can exist side by side in one styles
            // part.
            var style = new Style()
            {
                Type = StyleValues.Table,
                StyleId = styleId
            };

            var styleNameEl = new StyleName() { Val = styleName };
            // Any property this style does not set is inherited from the style whose id is
            // TableNormal.
            var basedOn = new BasedOn() { Val = "TableNormal" };
            var uiPriority = new UIPriority() { Val = 49 };
            var rsid = new Rsid() { Val = "00740E1E" };

            var styleParagraphProperties = new StyleParagraphProperties();
            // After is in twentieths of a point, so there is no space after paragraphs. With the
            // Auto rule, Line is counted in 240ths of a line, so 240 gives single spacing inside
            // cells.
            var spacingBetweenLines2 = new SpacingBetweenLines()
            {
                After = "0",
                Line = "240",
                LineRule = LineSpacingRuleValues.Auto
            };
            styleParagraphProperties.Append(spacingBetweenLines2);

            var styleTableProperties = new StyleTableProperties();
            // A band size of 1 makes each band one row or column wide, so the Band1 formats below
            // fall on every other row and every other column.
            var tableStyleRowBandSize = new TableStyleRowBandSize() { Val = 1 };
            var tableStyleColumnBandSize = new TableStyleColumnBandSize() { Val = 1 };

            var tableBorders = new TableBorders();
            // Size is in eighths of a point, so 4 gives a half-point line. Space 0 puts the border
            // flush with the cell content.
            var topBorder = new TopBorder()
            {
                Val = BorderValues.Single,
                Color = borderColor,
                ThemeColor = themeColor,
                ThemeTint = "99",
                Size = (UInt32Value)4U,
                Space = (UInt32Value)0U
            };
            var leftBorder = new LeftBorder()
            {
                Val = BorderValues.Single,
                Color = borderColor,
                ThemeColor = themeColor,
                ThemeTint = "99",
                Size = (UInt32Value)4U,
                Space = (UInt32Value)0U
            };
            var bottomBorder = new BottomBorder()
            {
                Val = BorderValues.Single,
                Color = borderColor,
                ThemeColor = themeColor,
                ThemeTint = "99",
                Size = (UInt32Value)4U,
                Space = (UInt32Value)0U
            };
            var rightBorder = new RightBorder()
            {
                Val = BorderValues.Single,
                Color = borderColor,
                ThemeColor = themeColor,
                ThemeTint = "99",
                Size = (UInt32Value)4U,
                Space = (UInt32Value)0U
            };
            // No inside vertical border is defined, so columns carry no separating lines and only
            // the rows are divided.
            var insideHorizontalBorder = new InsideHorizontalBorder()
            {
                Val = BorderValues.Single,
                Color = borderColor,
                ThemeColor = themeColor,
                ThemeTint = "99",
                Size = (UInt32Value)4U,
                Space = (UInt32Value)0U
            };

            // The borders are appended in the schema's top, left, bottom, right, insideH order.
            tableBorders.Append(topBorder);
            tableBorders.Append(leftBorder);
            tableBorders.Append(bottomBorder);
            tableBorders.Append(rightBorder);
            tableBorders.Append(insideHorizontalBorder);

            styleTableProperties.Append(tableStyleRowBandSize);
            styleTableProperties.Append(tableStyleColumnBandSize);
            styleTableProperties.Append(tableBorders);

            // FirstRow conditional formatting
            var firstRowCF = new TableStyleProperties()
            {
                Type = TableStyleOverrideValues.FirstRow
            };
            // Run properties under a conditional format apply only to text in that region, here
            // the header row.
            var firstRowRunProps = new RunPropertiesBaseStyle();
            var boldFirstRow = new Bold();
            var boldCsFirstRow = new BoldComplexScript();
            // The header text uses the Background1 theme color, with white as the literal
            // fallback, so it stays readable on the solid header fill.
            var colorFirstRow = new Color() { Val = "FFFFFF", ThemeColor = ThemeColorValues.Background1 };
            firstRowRunProps.Append(boldFirstRow);
            firstRowRunProps.Append(boldCsFirstRow);
            firstRowRunProps.Append(colorFirstRow);

            // The element is appended empty, but it keeps the table-properties slot between the
            // run properties and the cell properties in schema order.
            var firstRowTableCellProps = new TableStyleConditionalFormattingTableProperties();
            var firstRowCellCfProps = new TableStyleConditionalFormattingTableCellProperties();
            var firstRowCellBorders = new TableCellBorders();
            // The header cell borders use headerFill with no ThemeTint. They are therefore the
            // same full-strength color as the header shading and merge into it, unlike the tinted
            // borders on the table body.
            var firstRowTopBorder = new TopBorder()
            {
                Val = BorderValues.Single,
                Color = headerFill,
                ThemeColor = themeColor,
                Size = (UInt32Value)4U,
                Space = (UInt32Value)0U
            };
            var firstRowLeftBorder = new LeftBorder()
            {
                Val = BorderValues.Single,
                Color = headerFill,
                ThemeColor = themeColor,
                Size = (UInt32Value)4U,
                Space = (UInt32Value)0U
            };
            var firstRowBottomBorder = new BottomBorder()
            {
                Val = BorderValues.Single,
                Color = headerFill,
                ThemeColor = themeColor,
                Size = (UInt32Value)4U,
                Space = (UInt32Value)0U
            };
            var firstRowRightBorder = new RightBorder()
            {
                Val = BorderValues.Single,
                Color = headerFill,
                ThemeColor = themeColor,
                Size = (UInt32Value)4U,
                Space = (UInt32Value)0U
            };
            // Nil removes the inside horizontal line within the header region, so a header
            // spanning several rows reads as one block.
            var firstRowInsideHorizontalBorder = new InsideHorizontalBorder()
            {
                Val = BorderValues.Nil
            };
            firstRowCellBorders.Append(firstRowTopBorder);
            firstRowCellBorders.Append(firstRowLeftBorder);
            firstRowCellBorders.Append(firstRowBottomBorder);
            firstRowCellBorders.Append(firstRowRightBorder);
            firstRowCellBorders.Append(firstRowInsideHorizontalBorder);

            // The Clear pattern with an auto pattern color shows only the fill, here the full
            // accent color.
            var firstRowShading = new Shading()
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = headerFill,
                ThemeFill = themeColor
            };

            firstRowCellCfProps.Append(firstRowCellBorders);
            firstRowCellCfProps.Append(firstRowShading);

            firstRowCF.Append(firstRowRunProps);
            firstRowCF.Append(firstRowTableCellProps);
            firstRowCF.Append(firstRowCellCfProps);

            // LastRow conditional formatting
            var lastRowCF = new TableStyleProperties()
            {
                Type = TableStyleOverrideValues.LastRow
            };
            // The total row is bold but keeps the default text color, because it has no fill of
            // its own.
            var lastRowRunProps = new RunPropertiesBaseStyle();
            var boldLastRow = new Bold();
            var boldCsLastRow = new BoldComplexScript();
            lastRowRunProps.Append(boldLastRow);
            lastRowRunProps.Append(boldCsLastRow);

            var lastRowTableCellProps = new TableStyleConditionalFormattingTableProperties();
            var lastRowCellCfProps = new TableStyleConditionalFormattingTableCellProperties();
            var lastRowCellBorders = new TableCellBorders();
            // A double line in the tinted border color sets the last row apart from the body. It
            // is the only cell border this region overrides.
            var lastRowTopBorder = new TopBorder()
            {
                Val = BorderValues.Double,
                Color = borderColor,
                ThemeColor = themeColor,
                ThemeTint = "99",
                Size = (UInt32Value)4U,
                Space = (UInt32Value)0U
            };
            lastRowCellBorders.Append(lastRowTopBorder);
            lastRowCellCfProps.Append(lastRowCellBorders);

            lastRowCF.Append(lastRowRunProps);
            lastRowCF.Append(lastRowTableCellProps);
            lastRowCF.Append(lastRowCellCfProps);

            // FirstColumn conditional formatting
            var firstColCF = new TableStyleProperties()
            {
                Type = TableStyleOverrideValues.FirstColumn
            };
            // The first and last columns change only text weight and add no shading or borders.
            var firstColRunProps = new RunPropertiesBaseStyle();
            var boldFirstCol = new Bold();
            var boldCsFirstCol = new BoldComplexScript();
            firstColRunProps.Append(boldFirstCol);
            firstColRunProps.Append(boldCsFirstCol);
            firstColCF.Append(firstColRunProps);

            // LastColumn conditional formatting
            var lastColCF = new TableStyleProperties()
            {
                Type = TableStyleOverrideValues.LastColumn
            };
            var lastColRunProps = new RunPropertiesBaseStyle();
            var boldLastCol = new Bold();
            var boldCsLastCol = new BoldComplexScript();
            lastColRunProps.Append(boldLastCol);
            lastColRunProps.Append(boldCsLastCol);
            lastColCF.Append(lastColRunProps);

            // Band1Vertical conditional formatting
            var band1VertCF = new TableStyleProperties()
            {
                Type = TableStyleOverrideValues.Band1Vertical
            };
            // The empty table-properties element again keeps schema order ahead of the cell
            // properties.
            var band1VertTableCellProps = new TableStyleConditionalFormattingTableProperties();
            var band1VertCellCfProps = new TableStyleConditionalFormattingTableCellProperties();
            // ThemeFillTint lightens the theme fill. bandFill is the lighter literal hex that
            // readers without theme support use instead.
            var band1VertShading = new Shading()
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = bandFill,
                ThemeFill = themeColor,
                ThemeFillTint = "33"
            };
            band1VertCellCfProps.Append(band1VertShading);
            band1VertCF.Append(band1VertTableCellProps);
            band1VertCF.Append(band1VertCellCfProps);

            // Band1Horizontal conditional formatting
            var band1HorzCF = new TableStyleProperties()
            {
                Type = TableStyleOverrideValues.Band1Horizontal
            };
            var band1HorzTableCellProps = new TableStyleConditionalFormattingTableProperties();
            var band1HorzCellCfProps = new TableStyleConditionalFormattingTableCellProperties();
            // The horizontal band uses the same shading as the vertical band, so a cell in both
            // odd bands gets the same fill.
            var band1HorzShading = new Shading()
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = bandFill,
                ThemeFill = themeColor,
                ThemeFillTint = "33"
            };
            band1HorzCellCfProps.Append(band1HorzShading);
            band1HorzCF.Append(band1HorzTableCellProps);
            band1HorzCF.Append(band1HorzCellCfProps);

            // This order of name, basedOn, uiPriority, rsid, paragraph properties, table
            // properties and then the conditional formats follows the sequence the schema
            // prescribes for style children. Reordering these lines can make the document fail
            // validation.
            style.Append(styleNameEl);
            style.Append(basedOn);
            style.Append(uiPriority);
            style.Append(rsid);
            style.Append(styleParagraphProperties);
            style.Append(styleTableProperties);
            style.Append(firstRowCF);
            style.Append(lastRowCF);
            style.Append(firstColCF);
            style.Append(lastColCF);
            style.Append(band1VertCF);
            style.Append(band1HorzCF);

            // The style is returned detached. Adding it to the document's styles is left to the
            // caller.
            return style;
        }
    }
}
