/*
 * Builds a Word table style element in the Open XML model for one theme color, or returns null if
 * that color is not handled. The theme color selects the style id, display name, fallback border
 * color and fallback fill color. The style then gets base paragraph and table settings, plus six
 * conditional overrides: bold first and last rows with a bottom and top border, bold first and
 * last columns, and shading on odd vertical and horizontal bands. All parts are built first and
 * appended to the style at the end in a fixed order.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers
{
    public static partial class XmlTableStyleHelper
    {
        /// <summary>
        /// Returns a newly built Style element that is not attached to any document, so the caller
        /// must add it to a styles part. Callers must check for null, which comes back for any
        /// theme color other than Text1 and Accent1 to Accent6.
        /// </summary>
        private static Style GetTableStyleListTable1(ThemeColorValues themeColor)
        {
            // Each branch below assigns all four of these or returns, so they are definitely
            // assigned when the shared building code runs.
            StringValue borderColor;
            StringValue fillColor;
            string styleId;
            string styleName;

            // Determine colors and style values based on theme color
            if (themeColor == ThemeColorValues.Text1)
            {
                // Text1 gives the id "ListTable1Light" with no suffix, while Accent1 to Accent6
                // add "-AccentN" to the id and " Accent N" to the name.
                styleId = "ListTable1Light";
                styleName = "List Table 1 Light";
                borderColor = "666666";
                fillColor = "CCCCCC";
            }
            else if (themeColor == ThemeColorValues.Accent1)
            {
                styleId = "ListTable1Light-Accent1";
                styleName = "List Table 1 Light Accent 1";
                borderColor = "8EAADB";
                fillColor = "D9E2F3";
            }
            else if (themeColor == ThemeColorValues.Accent2)
            {
                styleId = "ListTable1Light-Accent2";
                styleName = "List Table 1 Light Accent 2";
                borderColor = "F4B083";
                fillColor = "FBE4D5";
            }
            else if (themeColor == ThemeColorValues.Accent3)
            {
                styleId = "ListTable1Light-Accent3";
                styleName = "List Table 1 Light Accent 3";
                borderColor = "C9C9C9";
                fillColor = "EDEDED";
            }
            else if (themeColor == ThemeColorValues.Accent4)
            {
                styleId = "ListTable1Light-Accent4";
                styleName = "List Table 1 Light Accent 4";
                borderColor = "FFD966";
                fillColor = "FFF2CC";
            }
            else if (themeColor == ThemeColorValues.Accent5)
            {
                styleId = "ListTable1Light-Accent5";
                styleName = "List Table 1 Light Accent 5";
                borderColor = "9CC2E5";
                fillColor = "DEEAF6";
            }
            else if (themeColor == ThemeColorValues.Accent6)
            {
                styleId = "ListTable1Light-Accent6";
                styleName = "List Table 1 Light Accent 6";
                borderColor = "A8D08D";
                fillColor = "E2EFD9";
            }
            else
            {
                // Any other ThemeColorValues value, such as Background1 or Hyperlink, ends here
                // before any element is created.
                return null; // Invalid theme color value
            }

            // A Table-type style is what lets the conditional TableStyleProperties overrides below
            // apply to parts of a table.
            Style style1 = new()
            {
                Type = StyleValues.Table,
                StyleId = styleId,
            };
            StyleName styleName1 = new() { Val = styleName };
            // Properties this style does not set are inherited from the style whose id is
            // TableNormal.
            BasedOn basedOn1 = new() { Val = "TableNormal" };
            UIPriority uIPriority1 = new() { Val = 46 };
            Rsid rsid1 = new() { Val = "00740E1E" };

            StyleParagraphProperties styleParagraphProperties1 = new();
            // With the Auto rule, Line is measured in 240ths of a line, so 240 means single
            // spacing, and After of 0 removes the space after each paragraph in the cells.
            SpacingBetweenLines spacingBetweenLines1 = new()
            {
                After = "0",
                Line = "240",
                LineRule = LineSpacingRuleValues.Auto,
            };

            styleParagraphProperties1.Append(spacingBetweenLines1);

            StyleTableProperties styleTableProperties1 = new();
            // A band size of 1 makes each horizontal and vertical band one row or column wide, so
            // the Band1 shading below alternates with every row or column.
            TableStyleRowBandSize tableStyleRowBandSize1 = new() { Val = 1 };
            TableStyleColumnBandSize tableStyleColumnBandSize1 = new() { Val = 1 };

            styleTableProperties1.Append(tableStyleRowBandSize1);
            styleTableProperties1.Append(tableStyleColumnBandSize1);

            // This override applies only to the table's header row: its text is bold, in both
            // normal and complex script, and its cells get a bottom border.
            TableStyleProperties firstRowTableStyleStylePropertiesPart = new()
            {
                Type = TableStyleOverrideValues.FirstRow,
            };

            RunPropertiesBaseStyle runPropertiesBaseStyle1 = new();
            Bold bold1 = new();
            BoldComplexScript boldComplexScript1 = new();

            runPropertiesBaseStyle1.Append(bold1);
            runPropertiesBaseStyle1.Append(boldComplexScript1);

            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties1 = new();
            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties1 =
                new();

            TableCellBorders tableCellBorders1 = new();
            // Color is the RGB fallback, and ThemeColor with ThemeTint points at the theme color
            // actually used. Size counts eighths of a point, so 4 draws a half-point line, and
            // Space 0 leaves no gap between the border and the text.
            BottomBorder bottomBorder1 = new()
            {
                Val = BorderValues.Single,
                Color = borderColor,
                ThemeColor = themeColor,
                ThemeTint = "99",
                Size = 4U,
                Space = 0U,
            };

            tableCellBorders1.Append(bottomBorder1);

            tableStyleConditionalFormattingTableCellProperties1.Append(tableCellBorders1);

            firstRowTableStyleStylePropertiesPart.Append(runPropertiesBaseStyle1);
            firstRowTableStyleStylePropertiesPart.Append(tableStyleConditionalFormattingTableProperties1);
            firstRowTableStyleStylePropertiesPart.Append(tableStyleConditionalFormattingTableCellProperties1);

            // The last-row override mirrors the first row, but the border goes on top of the
            // cells, separating a total row from the body.
            TableStyleProperties lastRowTableStyleStylePropertiesPart = new()
            {
                Type = TableStyleOverrideValues.LastRow,
            };

            RunPropertiesBaseStyle runPropertiesBaseStyle2 = new();
            Bold bold2 = new();
            BoldComplexScript boldComplexScript2 = new();

            runPropertiesBaseStyle2.Append(bold2);
            runPropertiesBaseStyle2.Append(boldComplexScript2);

            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties2 = new();
            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties2 =
                new();

            TableCellBorders tableCellBorders2 = new();
            TopBorder topBorder1 = new()
            {
                Val = BorderValues.Single,
                Color = borderColor,
                ThemeColor = themeColor,
                ThemeTint = "99",
                Size = 4U,
                Space = 0U,
            };

            tableCellBorders2.Append(topBorder1);

            tableStyleConditionalFormattingTableCellProperties2.Append(tableCellBorders2);

            lastRowTableStyleStylePropertiesPart.Append(runPropertiesBaseStyle2);
            lastRowTableStyleStylePropertiesPart.Append(tableStyleConditionalFormattingTableProperties2);
            lastRowTableStyleStylePropertiesPart.Append(tableStyleConditionalFormattingTableCellProperties2);

            // The first and last column overrides only make text bold and add no borders or
            // shading.
            TableStyleProperties firstColumnTableStyleStylePropertiesPart = new()
            {
                Type = TableStyleOverrideValues.FirstColumn,
            };

            RunPropertiesBaseStyle runPropertiesBaseStyle3 = new();
            Bold bold3 = new();
            BoldComplexScript boldComplexScript3 = new();

            runPropertiesBaseStyle3.Append(bold3);
            runPropertiesBaseStyle3.Append(boldComplexScript3);

            firstColumnTableStyleStylePropertiesPart.Append(runPropertiesBaseStyle3);

            TableStyleProperties lastColumnTableStyleStylePropertiesPart = new()
            {
                Type = TableStyleOverrideValues.LastColumn,
            };

            RunPropertiesBaseStyle runPropertiesBaseStyle4 = new();
            Bold bold4 = new();
            BoldComplexScript boldComplexScript4 = new();

            runPropertiesBaseStyle4.Append(bold4);
            runPropertiesBaseStyle4.Append(boldComplexScript4);

            lastColumnTableStyleStylePropertiesPart.Append(runPropertiesBaseStyle4);

            TableStyleProperties band1VerTableStyleStylePropertiesPart = new()
            {
                Type = TableStyleOverrideValues.Band1Vertical,
            };

            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties3 = new();
            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties3 =
                new();

            // The Clear pattern shows only the fill, so Color "auto" has no visible effect. Fill
            // is the RGB fallback, and ThemeFill with ThemeFillTint "33" gives the themed fill.
            Shading shading1 = new()
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = fillColor,
                ThemeFill = themeColor,
                ThemeFillTint = "33",
            };

            tableStyleConditionalFormattingTableCellProperties3.Append(shading1);

            band1VerTableStyleStylePropertiesPart.Append(tableStyleConditionalFormattingTableProperties3);
            band1VerTableStyleStylePropertiesPart.Append(tableStyleConditionalFormattingTableCellProperties3);

            // Horizontal odd bands get the same shading as vertical odd bands. No Band2 override
            // is defined, so even rows and columns keep whatever the base style gives them.
            TableStyleProperties band1HorzTableStyleStylePropertiesPart = new()
            {
                Type = TableStyleOverrideValues.Band1Horizontal,
            };

            TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties4 = new();
            TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties4 =
                new();

            Shading shading2 = new()
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = fillColor,
                ThemeFill = themeColor,
                ThemeFillTint = "33",
            };

            tableStyleConditionalFormattingTableCellProperties4.Append(shading2);

            band1HorzTableStyleStylePropertiesPart.Append(tableStyleConditionalFormattingTableProperties4);
            band1HorzTableStyleStylePropertiesPart.Append(tableStyleConditionalFormattingTableCellProperties4);

            // The order of appends follows the schema sequence for a style: name, basedOn,
            // uiPriority, rsid, pPr, tblPr, then the tblStylePr overrides. Moving them around can
            // produce markup that fails validation.
            style1.Append(styleName1);
            style1.Append(basedOn1);
            style1.Append(uIPriority1);
            style1.Append(rsid1);
            style1.Append(styleParagraphProperties1);
            style1.Append(styleTableProperties1);
            style1.Append(firstRowTableStyleStylePropertiesPart);
            style1.Append(lastRowTableStyleStylePropertiesPart);
            style1.Append(firstColumnTableStyleStylePropertiesPart);
            style1.Append(lastColumnTableStyleStylePropertiesPart);
            style1.Append(band1VerTableStyleStylePropertiesPart);
            style1.Append(band1HorzTableStyleStylePropertiesPart);
            // Every call creates new element instances, so the result can be added to a document
            // without taking it from another parent.
            return style1;
        }
    }
}
