/*
 * Builds the Word "Grid Table 1 Light" table style for one theme color, as an Open XML Style
 * element. A single method picks a style id, a display name and two hex border colors by theme
 * color, then builds the style. Every grid line in the style gets a thin single border. It then
 * appends overrides that make the header row, total row and outer columns bold, with heavier rules
 * under the header and above the total row.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers;

public static partial class XmlTableStyleHelper
{
    /// <summary>
    /// Returns a complete table style for Text1 or Accent1 through Accent6, and null for any other
    /// theme color, so callers must check for null before adding the result to a styles part.
    /// </summary>
    private static Style GetTableStyleGridTable1(ThemeColorValues themeColor)
    {
        // Hex color written on every whole-table border, beside the theme color reference and the
        // tint "66".
        StringValue accent;
        // Hex color used only for the header-row bottom rule and the total-row top rule, which
        // pair it with the tint "99" instead of "66".
        StringValue accentTintLight;
        string id, name;

        // Each branch sets the id, name and both colors together, so all four are assigned before
        // use; the id suffix and the name both follow the accent number, for example Accent3 gives
        // "GridTable1Light-Accent3".
        if (themeColor == ThemeColorValues.Text1)
        {
            id = "GridTable1Light";
            name = "Grid Table 1 Light";

            accent = "999999";
            accentTintLight = "666666";
        }
        else if (themeColor == ThemeColorValues.Accent1)
        {
            id = "GridTable1Light-Accent1";
            name = "Grid Table 1 Light Accent 1";

            accent = "B4C6E7";
            accentTintLight = "8EAADB";
        }
        else if (themeColor == ThemeColorValues.Accent2)
        {
            id = "GridTable1Light-Accent2";
            name = "Grid Table 1 Light Accent 2";

            accent = "F7CAAC";
            accentTintLight = "F4B083";
        }
        else if (themeColor == ThemeColorValues.Accent3)
        {
            id = "GridTable1Light-Accent3";
            name = "Grid Table 1 Light Accent 3";

            accent = "DBDBDB";
            accentTintLight = "C9C9C9";
        }
        else if (themeColor == ThemeColorValues.Accent4)
        {
            id = "GridTable1Light-Accent4";
            name = "Grid Table 1 Light Accent 4";

            accent = "FFE599";
            accentTintLight = "FFD966";
        }
        else if (themeColor == ThemeColorValues.Accent5)
        {
            id = "GridTable1Light-Accent5";
            name = "Grid Table 1 Light Accent 5";

            accent = "BDD6EE";
            accentTintLight = "9CC2E5";
        }
        else if (themeColor == ThemeColorValues.Accent6)
        {
            id = "GridTable1Light-Accent6";
            name = "Grid Table 1 Light Accent 6";

            accent = "C5E0B3";
            accentTintLight = "A8D08D";
        }
        else
        {
            // Other theme colors, such as Hyperlink or Background1, have no entry here, so no
            // style is built for them.
            return null;
        }

        // The style inherits from "TableNormal". Paragraph spacing of zero after and 240 with Auto
        // line rule gives single line spacing, since Auto lines are measured in 240ths of a line.
        // Band sizes of 1 make row and column banding change on every row and column. Border Size
        // is in eighths of a point, so 4 draws half-point lines on the outer edges and on every
        // inside line.
        Style style = new Style()
        {
            Type = StyleValues.Table,
            StyleId = id,

            StyleName = new StyleName() { Val = name },
            BasedOn = new BasedOn() { Val = "TableNormal" },
            UIPriority = new UIPriority() { Val = 46 },
            Rsid = new Rsid() { Val = "00740E1E" },

            StyleParagraphProperties = new StyleParagraphProperties(new SpacingBetweenLines()
            {
                After = "0",
                Line = "240",
                LineRule = LineSpacingRuleValues.Auto
            }),

            StyleTableProperties = new StyleTableProperties(
                new TableStyleRowBandSize() { Val = 1 },
                new TableStyleColumnBandSize() { Val = 1 },
                new TableBorders(
                    new TopBorder
                    {
                        Val = BorderValues.Single,
                        Color = accent,
                        ThemeColor = themeColor,
                        ThemeTint = "66",
                        Size = 4U,
                        Space = 0U,
                    },
                    new LeftBorder
                    {
                        Val = BorderValues.Single,
                        Color = accent,
                        ThemeColor = themeColor,
                        ThemeTint = "66",
                        Size = 4U,
                        Space = 0U,
                    },
                    new BottomBorder
                    {
                        Val = BorderValues.Single,
                        Color = accent,
                        ThemeColor = themeColor,
                        ThemeTint = "66",
                        Size = 4U,
                        Space = 0U,
                    },
                    new RightBorder
                    {
                        Val = BorderValues.Single,
                        Color = accent,
                        ThemeColor = themeColor,
                        ThemeTint = "66",
                        Size = 4U,
                        Space = 0U,
                    },
                    new InsideHorizontalBorder
                    {
                        Val = BorderValues.Single,
                        Color = accent,
                        ThemeColor = themeColor,
                        ThemeTint = "66",
                        Size = 4U,
                        Space = 0U,
                    },
                    new InsideVerticalBorder
                    {
                        Val = BorderValues.Single,
                        Color = accent,
                        ThemeColor = themeColor,
                        ThemeTint = "66",
                        Size = 4U,
                        Space = 0U,
                    })
                )
        };

        // The conditional formats are appended after the base properties so they follow them among
        // the style's children. The first row gets a 12-eighths (1.5 pt) single bottom rule and
        // the last row a 2-eighths double top rule, both bold. The first and last columns only get
        // bold text, with no border change.
        style.Append(
            // firstRow
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new BottomBorder
                    {
                        Val = BorderValues.Single,
                        Color = accentTintLight,
                        ThemeColor = themeColor,
                        ThemeTint = "99",
                        Size = 12U,
                        Space = 0U
                    }))){ Type = TableStyleOverrideValues.FirstRow },

            // lastRow
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(new TableCellBorders(new TopBorder
                    {
                        Val = BorderValues.Double,
                        Color = accentTintLight,
                        ThemeColor = themeColor,
                        ThemeTint = "99",
                        Size = 2U,
                        Space = 0U,
                    }))){ Type = TableStyleOverrideValues.LastRow },

            // firstCol
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript())){ Type = TableStyleOverrideValues.FirstColumn },

            // lastCol
            new TableStyleProperties(
                    new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript())){ Type = TableStyleOverrideValues.LastColumn });

        // The style is not yet attached to any document; the caller decides where it is inserted.
        return style;
    }
}
