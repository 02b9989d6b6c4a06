/*
 * Builds a WordprocessingML table style definition for one theme color, giving the "List Table 6
 * Colorful" look or null for unsupported colors. The method picks an id, display name and three
 * hex colors per theme color, then assembles a Style with run color, top and bottom table borders,
 * and conditional overrides for header, total, first and last columns and banded rows. It shares
 * no state with other members and builds a new Style on each call, so the caller decides where to
 * insert it.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers;

public static partial class XmlTableStyleHelper
{
    /// <summary>
    /// Returns null rather than throwing, so callers must check the result before adding it to a
    /// styles part.
    /// </summary>
    private static Style? GetTableStyleListTable6(ThemeColorValues themeColor)
    {
        // Declared unassigned and set in every branch of the chain below; the final else returns
        // early, so the compiler's definite-assignment check holds when they are read later.
        StringValue primaryColor;
        StringValue borderColor;
        StringValue fillColor;
        string styleId;
        string styleName;

        // Text1 is the only non-accent color handled and gets the plain, unsuffixed style id.
        if (themeColor == ThemeColorValues.Text1)
        {
            styleId = "ListTable6Colorful";
            styleName = "List Table 6 Colorful";
            primaryColor = "000000";
            borderColor = "000000";
            fillColor = "CCCCCC";
        }
        else if (themeColor == ThemeColorValues.Accent1)
        {
            styleId = "ListTable6Colorful-Accent1";
            styleName = "List Table 6 Colorful Accent 1";
            primaryColor = "2F5496";
            borderColor = "4472C4";
            fillColor = "D9E2F3";
        }
        else if (themeColor == ThemeColorValues.Accent2)
        {
            styleId = "ListTable6Colorful-Accent2";
            styleName = "List Table 6 Colorful Accent 2";
            primaryColor = "C45911";
            borderColor = "ED7D31";
            fillColor = "FBE4D5";
        }
        else if (themeColor == ThemeColorValues.Accent3)
        {
            styleId = "ListTable6Colorful-Accent3";
            styleName = "List Table 6 Colorful Accent 3";
            primaryColor = "7B7B7B";
            borderColor = "A5A5A5";
            fillColor = "EDEDED";
        }
        else if (themeColor == ThemeColorValues.Accent4)
        {
            styleId = "ListTable6Colorful-Accent4";
            styleName = "List Table 6 Colorful Accent 4";
            primaryColor = "BF8F00";
            borderColor = "FFC000";
            fillColor = "FFF2CC";
        }
        else if (themeColor == ThemeColorValues.Accent5)
        {
            styleId = "ListTable6Colorful-Accent5";
            styleName = "List Table 6 Colorful Accent 5";
            primaryColor = "2E74B5";
            borderColor = "5B9BD5";
            fillColor = "DEEAF6";
        }
        else if (themeColor == ThemeColorValues.Accent6)
        {
            styleId = "ListTable6Colorful-Accent6";
            styleName = "List Table 6 Colorful Accent 6";
            primaryColor = "538135";
            borderColor = "70AD47";
            fillColor = "E2EFD9";
        }
        else
        {
            // Any other theme color, for example Dark1 or Hyperlink, reaches this point and
            // produces no style.
            return null;
        }

        // Sets both a literal hex value and a theme color reference, so a reader can resolve the
        // color from the document theme or fall back to the literal.
        var color = new Color
        {
            Val = primaryColor,
            ThemeColor = themeColor
        };
        // Accent colors get a theme shade so text is drawn in a darker variant of the accent,
        // while Text1 keeps its theme color unshaded.
        if (themeColor != ThemeColorValues.Text1)
        {
            color.ThemeShade = "BF";
        }

        var style = new Style
        {
            Type = StyleValues.Table,
            StyleId = styleId,
            StyleName = new StyleName { Val = styleName },
            BasedOn = new BasedOn { Val = "TableNormal" },
            UIPriority = new UIPriority { Val = 51 },
            Rsid = new Rsid { Val = "00740E1E" },
            StyleParagraphProperties = new StyleParagraphProperties(
                new SpacingBetweenLines { After = "0", Line = "240", LineRule = LineSpacingRuleValues.Auto }
            ),
            StyleRunProperties = new StyleRunProperties(color),
            StyleTableProperties = new StyleTableProperties(
                new TableStyleRowBandSize { Val = 1 },
                new TableStyleColumnBandSize { Val = 1 },
                new TableBorders(
                    new TopBorder
                    {
                        Val = BorderValues.Single,
                        Color = borderColor,
                        ThemeColor = themeColor,
                        Size = 4,
                        Space = 0
                    },
                    new BottomBorder
                    {
                        Val = BorderValues.Single,
                        Color = borderColor,
                        ThemeColor = themeColor,
                        Size = 4,
                        Space = 0
                    }
                )
            )
        };

        // Conditional overrides are appended after the main properties because style elements are
        // read in schema order, and the table style properties follow the table properties in a
        // style.
        style.Append(
            new TableStyleProperties(
                new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()),
                new TableStyleConditionalFormattingTableProperties(),
                new TableStyleConditionalFormattingTableCellProperties(
                    new TableCellBorders(new BottomBorder
                    {
                        Val = BorderValues.Single, Color = borderColor, ThemeColor = themeColor, Size = 4,
                        Space = 0
                    })
                ))
            {
                // The header row is bold and gets a single bottom border that separates it from
                // the body. Border Size counts eighths of a point, so 4 gives a half-point line.
                Type = TableStyleOverrideValues.FirstRow
            },

            new TableStyleProperties(
                new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()),
                new TableStyleConditionalFormattingTableProperties(),
                new TableStyleConditionalFormattingTableCellProperties(
                    new TableCellBorders(new TopBorder
                    {
                        Val = BorderValues.Double, Color = borderColor, ThemeColor = themeColor, Size = 4,
                        Space = 0
                    })
                ))
            {
                // The total row is bold and uses a double top border, not a single one.
                Type = TableStyleOverrideValues.LastRow
            },

            new TableStyleProperties(new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()))
            {
                // The first and last columns only switch to bold, with no borders or shading.
                Type = TableStyleOverrideValues.FirstColumn
            },

            new TableStyleProperties(new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()))
            {
                Type = TableStyleOverrideValues.LastColumn
            },

            new TableStyleProperties(
                new TableStyleConditionalFormattingTableProperties(),
                new TableStyleConditionalFormattingTableCellProperties(
                    new Shading
                    {
                        Val = ShadingPatternValues.Clear,
                        Color = "auto",
                        Fill = fillColor,
                        ThemeFill = themeColor,
                        ThemeFillTint = "33"
                    }))
            {
                // Vertical and horizontal odd bands share the same tinted fill. A document showing
                // both banding kinds shades those cells through either override.
                Type = TableStyleOverrideValues.Band1Vertical
            },

            new TableStyleProperties(
                new TableStyleConditionalFormattingTableProperties(),
                new TableStyleConditionalFormattingTableCellProperties(
                    new Shading
                    {
                        Val = ShadingPatternValues.Clear,
                        Color = "auto",
                        Fill = fillColor,
                        ThemeFill = themeColor,
                        ThemeFillTint = "33"
                    }))
            {
                Type = TableStyleOverrideValues.Band1Horizontal
            }
        );

        // The returned Style is not yet attached to any document part.
        return style;
    }
}
