/*
 * Builds a Word table style for the "Grid Table 7" look in one theme color, or returns null when
 * the color has no variant here. The single method first picks a style id, display name and three
 * fallback hex colors for the requested theme color. It then builds the base paragraph and run
 * settings, a full grid of thin borders, and conditional overrides for the header and total rows,
 * the first and last columns, odd bands and the four corner cells. Everything is appended to one
 * new Style element, which is returned without being attached to any document part.
 */
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers {
    public static partial class XmlTableStyleHelper {
        /// <summary>
        /// Only Text1 and Accent1 through Accent6 have a branch; any other value, such as
        /// Background1 or Hyperlink, reaches the final else and yields null, so callers must handle
        /// a null style.
        /// </summary>
        private static DocumentFormat.OpenXml.Wordprocessing.Style GetTableStyleGridTable7(ThemeColorValues themeColor) {
            // The three colors play fixed roles below: borderColor is the text color, accentColor
            // every drawn line, and fillColor the band shading. Each hex value sits beside a theme
            // reference in the same element, and in Open XML the theme color takes precedence when
            // a consumer resolves themes, so the hex values act as fallbacks.
            DocumentFormat.OpenXml.StringValue borderColor, accentColor, fillColor;
            string styleId, styleName;

            // Every branch assigns all five locals and the else returns, which is what lets the
            // compiler accept them as definitely assigned below. Text1 gets the bare id
            // "GridTable7", while accents get a hyphenated suffix, e.g. Accent2 gives
            // "GridTable7-Accent2".
            if (themeColor == ThemeColorValues.Text1) {
                styleId = "GridTable7";
                styleName = "Grid Table 7";
                borderColor = new("000000");
                accentColor = new("666666");
                fillColor = new("CCCCCC");
            } else if (themeColor == ThemeColorValues.Accent1) {
                styleId = "GridTable7-Accent1";
                styleName = "Grid Table 7 Accent 1";
                borderColor = new("2F5496");
                accentColor = new("8EAADB");
                fillColor = new("D9E2F3");
            } else if (themeColor == ThemeColorValues.Accent2) {
                styleId = "GridTable7-Accent2";
                styleName = "Grid Table 7 Accent 2";
                borderColor = new("C45911");
                accentColor = new("F4B083");
                fillColor = new("FBE4D5");
            } else if (themeColor == ThemeColorValues.Accent3) {
                styleId = "GridTable7-Accent3";
                styleName = "Grid Table 7 Accent 3";
                borderColor = new("7B7B7B");
                accentColor = new("C9C9C9");
                fillColor = new("EDEDED");
            } else if (themeColor == ThemeColorValues.Accent4) {
                styleId = "GridTable7-Accent4";
                styleName = "Grid Table 7 Accent 4";
                borderColor = new("BF8F00");
                accentColor = new("FFD966");
                fillColor = new("FFF2CC");
            } else if (themeColor == ThemeColorValues.Accent5) {
                styleId = "GridTable7-Accent5";
                styleName = "Grid Table 7 Accent 5";
                borderColor = new("2E74B5");
                accentColor = new("9CC2E5");
                fillColor = new("DEEAF6");
            } else if (themeColor == ThemeColorValues.Accent6) {
                styleId = "GridTable7-Accent6";
                styleName = "Grid Table 7 Accent 6";
                borderColor = new("538135");
                accentColor = new("A8D08D");
                fillColor = new("E2EFD9");
            } else
                return null;

            // StyleId is the value a table references to use this style, so it must be unique
            // among the styles it is added to; Type Table marks it as a table style rather than a
            // paragraph or character style.
            Style style = new() { Type = StyleValues.Table, StyleId = styleId };
            StyleName name = new() { Val = styleName };
            // Properties not set in this style are resolved from the style whose id is
            // "TableNormal".
            BasedOn basedOn = new() { Val = "TableNormal" };
            UIPriority uiPriority = new() { Val = 52 };
            // The same revision id is written for every color variant.
            Rsid rsid = new() { Val = "00740E1E" };

            // With LineRule Auto, Line is measured in 240ths of a line, so 240 means single
            // spacing; After "0" removes the gap after each paragraph in a cell.
            StyleParagraphProperties styleParagraphProperties =
                new(new SpacingBetweenLines {
                    After = "0",
                    Line = "240",
                    LineRule = LineSpacingRuleValues.Auto
                });

            // ThemeShade is a hex byte that darkens the theme color; "BF" is 191 of 255, so cell
            // text is drawn in a darker form of the theme color than the borders.
            StyleRunProperties styleRunProperties =
                new(new Color {
                    Val = borderColor,
                    ThemeColor = themeColor,
                    ThemeShade = "BF"
                });

            // Band sizes of 1 make each row and column its own band, so shading alternates every
            // row and every column. Border Size is in eighths of a point, so 4 gives a half-point
            // line. ThemeTint "99" lightens the theme color, and all six edges are identical,
            // which draws the full grid including inside lines.
            StyleTableProperties firstTableProps =
                new(new TableStyleRowBandSize {
                    Val = 1
                },
                new TableStyleColumnBandSize {
                    Val = 1
                },
                new TableBorders(
                    new TopBorder {
                        Val = BorderValues.Single,
                        Color = accentColor,
                        ThemeColor = themeColor,
                        ThemeTint = "99",
                        Size = 4,
                        Space = 0
                    },
                    new LeftBorder {
                        Val = BorderValues.Single,
                        Color = accentColor,
                        ThemeColor = themeColor,
                        ThemeTint = "99",
                        Size = 4,
                        Space = 0
                    },
                    new BottomBorder {
                        Val = BorderValues.Single,
                        Color = accentColor,
                        ThemeColor = themeColor,
                        ThemeTint = "99",
                        Size = 4,
                        Space = 0
                    },
                    new RightBorder {
                        Val = BorderValues.Single,
                        Color = accentColor,
                        ThemeColor = themeColor,
                        ThemeTint = "99",
                        Size = 4,
                        Space = 0
                    },
                    new InsideHorizontalBorder {
                        Val = BorderValues.Single,
                        Color = accentColor,
                        ThemeColor = themeColor,
                        ThemeTint = "99",
                        Size = 4,
                        Space = 0
                    },
                    new InsideVerticalBorder {
                        Val = BorderValues.Single,
                        Color = accentColor,
                        ThemeColor = themeColor,
                        ThemeTint = "99",
                        Size = 4,
                        Space = 0
                    }));

            // Header row is bold and gets a white Background1 fill; row overrides rank above band
            // overrides in Word's conditional formatting, so the band fill does not show here.
            // Top, left, right and inside edges are set to Nil; BottomBorder is the one edge not
            // listed.
            TableStyleProperties firstRowTableProps =
                new(new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new TopBorder { Val = BorderValues.Nil },
                            new LeftBorder { Val = BorderValues.Nil },
                            new RightBorder { Val = BorderValues.Nil },
                            new InsideHorizontalBorder { Val = BorderValues.Nil },
                            new InsideVerticalBorder { Val = BorderValues.Nil }),
                        new Shading {
                            Val = ShadingPatternValues.Clear,
                            Color = "auto",
                            Fill = "FFFFFF",
                            ThemeFill = ThemeColorValues.Background1
                        })) { Type = TableStyleOverrideValues.FirstRow };

            // Mirrors the header row, except that TopBorder, the edge facing the table body, is
            // the one edge left out of the Nil list.
            TableStyleProperties lastRowTableProps =
                new(new RunPropertiesBaseStyle(new Bold(), new BoldComplexScript()),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new LeftBorder { Val = BorderValues.Nil },
                            new BottomBorder { Val = BorderValues.Nil },
                            new RightBorder { Val = BorderValues.Nil },
                            new InsideHorizontalBorder { Val = BorderValues.Nil },
                            new InsideVerticalBorder { Val = BorderValues.Nil }),
                        new Shading {
                            Val = ShadingPatternValues.Clear,
                            Color = "auto",
                            Fill = "FFFFFF",
                            ThemeFill = ThemeColorValues.Background1
                        })) { Type = TableStyleOverrideValues.LastRow };

            // First column is right-justified and italic rather than bold, with a white fill.
            // RightBorder, the edge facing the body, is the one edge not set to Nil. The paragraph
            // properties come first because the schema places them before run properties in an
            // override.
            TableStyleProperties firstColumnTableProps =
                new(new StyleParagraphProperties(new Justification { Val = JustificationValues.Right }),
                    new RunPropertiesBaseStyle(new Italic(), new ItalicComplexScript()),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new TopBorder { Val = BorderValues.Nil },
                            new LeftBorder { Val = BorderValues.Nil },
                            new BottomBorder { Val = BorderValues.Nil },
                            new InsideHorizontalBorder { Val = BorderValues.Nil },
                            new InsideVerticalBorder { Val = BorderValues.Nil }),
                        new Shading {
                            Val = ShadingPatternValues.Clear,
                            Color = "auto",
                            Fill = "FFFFFF",
                            ThemeFill = ThemeColorValues.Background1
                        })) { Type = TableStyleOverrideValues.FirstColumn };

            // Same as the first column but without the justification change; here LeftBorder is
            // the edge left out of the Nil list.
            TableStyleProperties lastColumnTableProps =
                new(new RunPropertiesBaseStyle(new Italic(), new ItalicComplexScript()),
                    new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new TopBorder { Val = BorderValues.Nil },
                            new BottomBorder { Val = BorderValues.Nil },
                            new RightBorder { Val = BorderValues.Nil },
                            new InsideHorizontalBorder { Val = BorderValues.Nil },
                            new InsideVerticalBorder { Val = BorderValues.Nil }),
                        new Shading {
                            Val = ShadingPatternValues.Clear,
                            Color = "auto",
                            Fill = "FFFFFF",
                            ThemeFill = ThemeColorValues.Background1
                        })) { Type = TableStyleOverrideValues.LastColumn };

            // Only odd bands are styled, and no Band2 override exists, so even columns keep no
            // fill. ThemeFillTint "33" (51 of 255) lightens the theme color for the fill, with
            // fillColor as the hex fallback.
            TableStyleProperties band1VerticalTableProps =
                new(new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new Shading {
                            Val = ShadingPatternValues.Clear,
                            Color = "auto",
                            Fill = fillColor,
                            ThemeFill = themeColor,
                            ThemeFillTint = "33"
                        })) { Type = TableStyleOverrideValues.Band1Vertical };

            // Uses exactly the same shading as the vertical bands, so a cell in both an odd row
            // and an odd column gets the same single fill as a cell in only one of them, with no
            // darker crossing.
            TableStyleProperties band1HorizontalTableProps =
                new(new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new Shading {
                            Val = ShadingPatternValues.Clear,
                            Color = "auto",
                            Fill = fillColor,
                            ThemeFill = themeColor,
                            ThemeFillTint = "33"
                        })) { Type = TableStyleOverrideValues.Band1Horizontal };

            // Corner-cell overrides rank above row and column overrides, so they decide the
            // corner's edges where header row and last column meet. This one gives the top-right
            // cell a bottom line in the grid's color, tint and width.
            TableStyleProperties northEastCellTableProps =
                new(new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new BottomBorder {
                                Val = BorderValues.Single,
                                Color = accentColor,
                                ThemeColor = themeColor,
                                ThemeTint = "99",
                                Size = 4,
                                Space = 0
                            }))) { Type = TableStyleOverrideValues.NorthEastCell };

            // Same bottom line for the top-left cell, where the header row meets the first column.
            TableStyleProperties northWestCellTableProps =
                new(new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new BottomBorder {
                                Val = BorderValues.Single,
                                Color = accentColor,
                                ThemeColor = themeColor,
                                ThemeTint = "99",
                                Size = 4,
                                Space = 0
                            }))) { Type = TableStyleOverrideValues.NorthWestCell };

            // Bottom-right cell gets a top line instead, matching the edge between the total row
            // and the body.
            TableStyleProperties southEastCellTableProps =
                new(new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new TopBorder {
                                Val = BorderValues.Single,
                                Color = accentColor,
                                ThemeColor = themeColor,
                                ThemeTint = "99",
                                Size = 4,
                                Space = 0
                            }))) { Type = TableStyleOverrideValues.SouthEastCell };

            // Bottom-left cell gets the same top line, completing the four corners.
            TableStyleProperties southWestCellTableProps =
                new(new TableStyleConditionalFormattingTableProperties(),
                    new TableStyleConditionalFormattingTableCellProperties(
                        new TableCellBorders(
                            new TopBorder {
                                Val = BorderValues.Single,
                                Color = accentColor,
                                ThemeColor = themeColor,
                                ThemeTint = "99",
                                Size = 4,
                                Space = 0
                            }))) { Type = TableStyleOverrideValues.SouthWestCell };

            // The order is required: the Open XML schema defines a style as a sequence (name,
            // basedOn, uiPriority, rsid, pPr, rPr, tblPr, then tblStylePr entries). Appending out
            // of order yields markup that fails schema validation and that Word may refuse to
            // open.
            style.Append(name, basedOn, uiPriority, rsid,
                styleParagraphProperties, styleRunProperties,
                firstTableProps, firstRowTableProps, lastRowTableProps,
                firstColumnTableProps, lastColumnTableProps,
                band1VerticalTableProps, band1HorizontalTableProps,
                northEastCellTableProps, northWestCellTableProps,
                southEastCellTableProps, southWestCellTableProps);

            // The new element has no parent yet, so it can be appended to a styles part.
            return style;
        }
    }
}
