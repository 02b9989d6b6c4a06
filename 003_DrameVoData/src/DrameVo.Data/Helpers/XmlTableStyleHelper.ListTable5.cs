/*
 * Builds a dark, banded Open XML table style as a Word Style element, taking its id, display name
 * and fill color from a theme color. The theme color picks one of seven fixed id, name and hex
 * triples, and any other value makes the method return null instead of a style. That theme color
 * and hex fill then go into the four outer borders and the cell shading. The first row, last row,
 * first and last column, vertical band, Band1Horizontal and corner overrides are fixed in white or
 * Nil, whatever the accent. Nothing is cached or shared, so each call returns a new element tree
 * that still has to be placed in a styles part.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using TableRow = DocumentFormat.OpenXml.Wordprocessing.TableRow;

namespace DrameVo.Data.Helpers
{
    public static partial class XmlTableStyleHelper
    {
        private static Style GetTableStyleListTable5(ThemeColorValues themeColor)
        {
            // All three values are set together in each branch below, so the style id, its display
            // name and its hex color always belong to the same theme color.
            string styleId;
            // styleName becomes the w:name value that people see, while styleId becomes the
            // w:styleId that a table's style reference must match exactly.
            string styleName;
            // Declared as StringValue so the hex string converts implicitly and can be passed
            // straight to the Color property of each border and the Fill property of the shading.
            StringValue fillColor;
            // Each branch tests a different theme value by equality, so their order does not
            // change which branch runs.
            if (themeColor == ThemeColorValues.Text1)
            {
                // Text1 is the only case whose id and name have no accent suffix, giving the plain
                // "ListTable5Dark".
                styleId = "ListTable5Dark";
                styleName = "List Table 5 Dark";
                // The hex fill is written next to the theme reference in every outer border and in
                // the shading, so the element carries both a literal color and a theme link.
                fillColor = "000000";
            }
            else if (themeColor == ThemeColorValues.Accent1)
            {
                // Accent ids follow the form "ListTable5Dark-AccentN" and names "List Table 5 Dark
                // Accent N", with N the same as the accent number in themeColor.
                styleId = "ListTable5Dark-Accent1";
                styleName = "List Table 5 Dark Accent 1";
                fillColor = "4472C4";
            }
            else if (themeColor == ThemeColorValues.Accent2)
            {
                styleId = "ListTable5Dark-Accent2";
                styleName = "List Table 5 Dark Accent 2";
                fillColor = "ED7D31";
            }
            else if (themeColor == ThemeColorValues.Accent3)
            {
                styleId = "ListTable5Dark-Accent3";
                styleName = "List Table 5 Dark Accent 3";
                fillColor = "A5A5A5";
            }
            else if (themeColor == ThemeColorValues.Accent4)
            {
                styleId = "ListTable5Dark-Accent4";
                styleName = "List Table 5 Dark Accent 4";
                fillColor = "FFC000";
            }
            else if (themeColor == ThemeColorValues.Accent5)
            {
                styleId = "ListTable5Dark-Accent5";
                styleName = "List Table 5 Dark Accent 5";
                fillColor = "5B9BD5";
            }
            else if (themeColor == ThemeColorValues.Accent6)
            {
                styleId = "ListTable5Dark-Accent6";
                styleName = "List Table 5 Dark Accent 6";
                fillColor = "70AD47";
            }
            else
            {
                // Any other theme color, such as Text2 or Background1, has no style here and
                // yields null rather than an exception.
                return null;
            }
            // Children are appended in the order given, which follows the w:style schema sequence,
            // so reordering them can break validation. Border Size is in eighths of a point: 24
            // gives 3 pt outer borders in the fill color, 18 gives a 2.25 pt white rule under the
            // first row, and 4 gives 0.5 pt white lines around bands and beside the first and last
            // columns. Band sizes of 1 make every row and column its own band. Text is white
            // through Background1, and the first row, last row and edge columns are bold. Corner
            // overrides set borders to Nil.
            return new Style(
              // w:name
              new StyleName() { Val = styleName },
              // w:basedOn
              new BasedOn() { Val = "TableNormal" },
              new UIPriority() { Val = 50 },
              // w:rsid
              new Rsid() { Val = "00740E1E" },
              // w:pPr
              new StyleParagraphProperties(
                // w:spacing
                new SpacingBetweenLines() { After = "0", Line = "240", LineRule = LineSpacingRuleValues.Auto }),
              // w:rPr
              new StyleRunProperties(
                // w:color
                new Color() { Val = "FFFFFF", ThemeColor = ThemeColorValues.Background1 }),
              // w:tblPr
              new StyleTableProperties(
                // w:tblStyleRowBandSize
                new TableStyleRowBandSize() { Val = 1 },
                // w:tblStyleColBandSize
                new TableStyleColumnBandSize() { Val = 1 },
                // w:tblBorders
                new TableBorders(
                  // w:top
                  new TopBorder() { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, Size = 24U, Space = 0U },
                  // w:left
                  new LeftBorder() { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, Size = 24U, Space = 0U },
                  // w:bottom
                  new BottomBorder() { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, Size = 24U, Space = 0U },
                  // w:right
                  new RightBorder() { Val = BorderValues.Single, Color = fillColor, ThemeColor = themeColor, Size = 24U, Space = 0U })),
              // w:tcPr
              new StyleTableCellProperties(
                // w:shd
                new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = fillColor, ThemeFill = themeColor }),
              // w:tblStylePr
              new TableStyleProperties(
                // w:rPr
                new RunPropertiesBaseStyle(
                  new Bold(),
                  new BoldComplexScript()),
                // w:tblPr
                new TableStyleConditionalFormattingTableProperties(),
                // w:tcPr
                new TableStyleConditionalFormattingTableCellProperties(
                  // w:tcBorders
                  new TableCellBorders(
                    // w:bottom
                    new BottomBorder() { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 18U, Space = 0U })
                  )) { Type = TableStyleOverrideValues.FirstRow },
              // w:tblStylePr
              new TableStyleProperties(
                // w:rPr
                new RunPropertiesBaseStyle(
                  new Bold(),
                  new BoldComplexScript()),
                // w:tblPr
                new TableStyleConditionalFormattingTableProperties(),
                // w:tcPr
                new TableStyleConditionalFormattingTableCellProperties(
                  // w:tcBorders
                  new TableCellBorders(
                    // w:top
                    new TopBorder() { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U })
                  )) { Type = TableStyleOverrideValues.LastRow },
              // w:tblStylePr
              new TableStyleProperties(
                // w:rPr
                new RunPropertiesBaseStyle(
                  new Bold(),
                  new BoldComplexScript()),
                // w:tblPr
                new TableStyleConditionalFormattingTableProperties(),
                // w:tcPr
                new TableStyleConditionalFormattingTableCellProperties(
                  // w:tcBorders
                  new TableCellBorders(
                    // w:right
                    new RightBorder() { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U })
                  )) { Type = TableStyleOverrideValues.FirstColumn },
              // w:tblStylePr
              new TableStyleProperties(
                // w:rPr
                new RunPropertiesBaseStyle(
                  new Bold(),
                  new BoldComplexScript()),
                // w:tblPr
                new TableStyleConditionalFormattingTableProperties(),
                // w:tcPr
                new TableStyleConditionalFormattingTableCellProperties(
                  // w:tcBorders
                  new TableCellBorders(
                    // w:left
                    new LeftBorder() { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U })
                  )) { Type = TableStyleOverrideValues.LastColumn },
              // w:tblStylePr
              new TableStyleProperties(
                // w:tblPr
                new TableStyleConditionalFormattingTableProperties(),
                // w:tcPr
                new TableStyleConditionalFormattingTableCellProperties(
                  // w:tcBorders
                  new TableCellBorders(
                    // w:left
                    new LeftBorder() { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                    // w:right
                    new RightBorder() { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U })
                  )) { Type = TableStyleOverrideValues.Band1Vertical },
              // w:tblStylePr
              new TableStyleProperties(
                // w:tblPr
                new TableStyleConditionalFormattingTableProperties(),
                // w:tcPr
                new TableStyleConditionalFormattingTableCellProperties(
                  // w:tcBorders
                  new TableCellBorders(
                    // w:left
                    new LeftBorder() { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                    // w:right
                    new RightBorder() { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U })
                  )) { Type = TableStyleOverrideValues.Band2Vertical },
              // w:tblStylePr
              new TableStyleProperties(
                // w:tblPr
                new TableStyleConditionalFormattingTableProperties(),
                // w:tcPr
                new TableStyleConditionalFormattingTableCellProperties(
                  // w:tcBorders
                  new TableCellBorders(
                    // w:top
                    new TopBorder() { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U },
                    // w:bottom
                    new BottomBorder() { Val = BorderValues.Single, Color = "FFFFFF", ThemeColor = ThemeColorValues.Background1, Size = 4U, Space = 0U })
                  )) { Type = TableStyleOverrideValues.Band1Horizontal },
              // w:tblStylePr
              new TableStyleProperties(
                // w:tblPr
                new TableStyleConditionalFormattingTableProperties(),
                // w:tcPr
                new TableStyleConditionalFormattingTableCellProperties(
                  // w:tcBorders
                  new TableCellBorders(
                    // w:left
                    new LeftBorder() { Val = BorderValues.Nil })
                  )) { Type = TableStyleOverrideValues.NorthEastCell },
              // w:tblStylePr
              new TableStyleProperties(
                // w:tblPr
                new TableStyleConditionalFormattingTableProperties(),
                // w:tcPr
                new TableStyleConditionalFormattingTableCellProperties(
                  // w:tcBorders
                  new TableCellBorders(
                    // w:right
                    new RightBorder() { Val = BorderValues.Nil })
                  )) { Type = TableStyleOverrideValues.NorthWestCell },
              // w:tblStylePr
              new TableStyleProperties(
                // w:tblPr
                new TableStyleConditionalFormattingTableProperties(),
                // w:tcPr
                new TableStyleConditionalFormattingTableCellProperties(
                  // w:tcBorders
                  new TableCellBorders(
                    // w:top
                    new TopBorder() { Val = BorderValues.Nil },
                    // w:left
                    new LeftBorder() { Val = BorderValues.Nil })
                  )) { Type = TableStyleOverrideValues.SouthEastCell },
              // w:tblStylePr
              new TableStyleProperties(
                // w:tblPr
                new TableStyleConditionalFormattingTableProperties(),
                // w:tcPr
                new TableStyleConditionalFormattingTableCellProperties(
                  // w:tcBorders
                  new TableCellBorders(
                    // w:top
                    new TopBorder() { Val = BorderValues.Nil },
                    // w:right
                    new RightBorder() { Val = BorderValues.Nil })
                  )) { Type = TableStyleOverrideValues.SouthWestCell }
              ) { Type = StyleValues.Table, StyleId = styleId };
        }
    }
}
