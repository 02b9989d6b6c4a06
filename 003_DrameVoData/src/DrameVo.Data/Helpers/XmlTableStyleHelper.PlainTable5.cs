/*
 * Builds a complete WordprocessingML table style with the id PlainTable5 and returns it as a
 * detached Style element, ready to be placed into a document's styles part. The single method
 * works bottom up: it creates the leaf properties first, wraps them in their containers, builds
 * ten conditional-formatting blocks, and finally appends everything to the Style in schema order.
 * Nothing is shared between calls, because each call allocates a fresh element tree. The style
 * sets base paragraph spacing and one-row, one-column banding. It gives the header row, total row
 * and both edge columns italic theme headings with thin grey dividers, shades the odd bands
 * lightly, and removes one divider in each of the four corner cells.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers;
public static partial class XmlTableStyleHelper {

/// <summary>
/// Returns a new, unattached Style of type Table. StyleId is the value that a table's style
/// reference in the document body must match, while StyleName is the label shown to users. Every
/// child below is a separate object because an Open XML element can belong to only one parent. That
/// is why the fonts, borders and shading that repeat across condition blocks are built again each
/// time instead of being reused.
/// </summary>
private static DocumentFormat.OpenXml.Wordprocessing.Style GetTableStylePlainTable5(){ DocumentFormat.OpenXml.Wordprocessing.Style style = new DocumentFormat.OpenXml.Wordprocessing.Style(){ Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Table, StyleId = "PlainTable5" };
 DocumentFormat.OpenXml.Wordprocessing.StyleName styleName = new DocumentFormat.OpenXml.Wordprocessing.StyleName(){ Val = "Plain Table 5" };
 // Properties this style leaves unset are looked up from the style whose id is TableNormal in the
 // same styles part.
 DocumentFormat.OpenXml.Wordprocessing.BasedOn basedOn = new DocumentFormat.OpenXml.Wordprocessing.BasedOn(){ Val = "TableNormal" };
 // UIPriority only orders the style in the application's style list, where lower numbers sort
 // earlier. It has no effect on how the table renders.
 DocumentFormat.OpenXml.Wordprocessing.UIPriority uIPriority = new DocumentFormat.OpenXml.Wordprocessing.UIPriority(){ Val = 45 };
 // Revision-save identifier kept as a literal string. It records editing sessions and does not
 // affect layout.
 DocumentFormat.OpenXml.Wordprocessing.Rsid rsid = new DocumentFormat.OpenXml.Wordprocessing.Rsid(){ Val = "00740E1E" };

 // Paragraph settings at this level apply to every cell paragraph in a table using the style,
 // unless a condition block or direct formatting overrides them.
 DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties styleParagraphProperties = new DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties();

 // After = 0 removes the space below each paragraph. With the Auto rule, Line is measured in
 // 240ths of a line, so 240 gives single spacing; a value of 360 would give one and a half lines.
 DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines spacingBetweenLines = new DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines(){ After = "0", Line = "240", LineRule = DocumentFormat.OpenXml.Wordprocessing.LineSpacingRuleValues.Auto };

 styleParagraphProperties.Append(spacingBetweenLines);

 // Table-wide settings; here they hold only the band sizes that the two band condition blocks
 // depend on.
 DocumentFormat.OpenXml.Wordprocessing.StyleTableProperties styleTableProperties = new DocumentFormat.OpenXml.Wordprocessing.StyleTableProperties();
 // A row band size of 1 makes each horizontal band a single row, so the Band1Horizontal fill lands
 // on every other banded row. With a value of 2, rows would alternate in pairs.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleRowBandSize tableStyleRowBandSize = new DocumentFormat.OpenXml.Wordprocessing.TableStyleRowBandSize(){ Val = 1 };
 // The same rule applies to columns: with size 1, Band1Vertical shading alternates column by
 // column.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleColumnBandSize tableStyleColumnBandSize = new DocumentFormat.OpenXml.Wordprocessing.TableStyleColumnBandSize(){ Val = 1 };

 // Row band size goes in before column band size, the order the schema requires inside the table
 // properties element.
 styleTableProperties.Append(tableStyleRowBandSize);
 styleTableProperties.Append(tableStyleColumnBandSize);

 // Header row formatting: italic major theme fonts, a bottom divider and a white fill. It takes
 // effect only when the table's look settings turn on the first row.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties tableStyleProperties1 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties(){ Type = DocumentFormat.OpenXml.Wordprocessing.TableStyleOverrideValues.FirstRow };

 // Run properties in this block override the base font settings only for text in header-row cells.
 DocumentFormat.OpenXml.Wordprocessing.RunPropertiesBaseStyle runPropertiesBaseStyle = new DocumentFormat.OpenXml.Wordprocessing.RunPropertiesBaseStyle();
 // Each script slot points at the theme's major fonts rather than a named face, so the typeface
 // follows the document's theme. The Bidi slot covers complex-script text.
 DocumentFormat.OpenXml.Wordprocessing.RunFonts runFonts = new DocumentFormat.OpenXml.Wordprocessing.RunFonts(){ AsciiTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorHighAnsi, HighAnsiTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorHighAnsi, EastAsiaTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorEastAsia, ComplexScriptTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorBidi };
 // Italic covers Latin and East Asian text, while ItalicComplexScript covers complex-script text,
 // so both are needed for the header to be italic in every script.
 DocumentFormat.OpenXml.Wordprocessing.Italic italic = new DocumentFormat.OpenXml.Wordprocessing.Italic();
 DocumentFormat.OpenXml.Wordprocessing.ItalicComplexScript italicComplexScript = new DocumentFormat.OpenXml.Wordprocessing.ItalicComplexScript();
 // FontSize is measured in half-points, so "26" gives 13 pt text. The same value is repeated in
 // all four edge-row and edge-column blocks.
 DocumentFormat.OpenXml.Wordprocessing.FontSize fontSize = new DocumentFormat.OpenXml.Wordprocessing.FontSize(){ Val = "26" };

 // These run properties are appended in rFonts, i, iCs, sz order. Append adds children in call
 // order without sorting, so reordering these calls would produce XML whose sequence breaks the
 // schema.
 runPropertiesBaseStyle.Append(runFonts);
 runPropertiesBaseStyle.Append(italic);
 runPropertiesBaseStyle.Append(italicComplexScript);
 runPropertiesBaseStyle.Append(fontSize);

 // This table-properties container is left empty; it contributes an element but no settings.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableCellBorders tableCellBorders = new DocumentFormat.OpenXml.Wordprocessing.TableCellBorders();
 // Draws a single line under each header cell. Size is in eighths of a point, so 4U is a
 // half-point rule, and Space 0U puts the line flush with the cell edge. ThemeColor Text1 with
 // ThemeTint gives the theme-based colour, and Color stores the literal RGB value alongside it.
 DocumentFormat.OpenXml.Wordprocessing.BottomBorder bottomBorder = new DocumentFormat.OpenXml.Wordprocessing.BottomBorder(){ Val = DocumentFormat.OpenXml.Wordprocessing.BorderValues.Single, Color = "7F7F7F", ThemeColor = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Text1, ThemeTint = "80", Size = 4U, Space = 0U };

 tableCellBorders.Append(bottomBorder);
 // The Clear pattern means only the fill colour shows. The fill is tied to the Background1 theme
 // colour, with FFFFFF stored as its literal value.
 DocumentFormat.OpenXml.Wordprocessing.Shading shading = new DocumentFormat.OpenXml.Wordprocessing.Shading(){ Val = DocumentFormat.OpenXml.Wordprocessing.ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Background1 };

 // Borders are appended before shading, matching the sequence the schema sets for cell properties.
 tableStyleConditionalFormattingTableCellProperties.Append(tableCellBorders);
 tableStyleConditionalFormattingTableCellProperties.Append(shading);

 // Order inside a condition block follows the schema: paragraph properties, run properties, table
 // properties, then cell properties.
 tableStyleProperties1.Append(runPropertiesBaseStyle);
 tableStyleProperties1.Append(tableStyleConditionalFormattingTableProperties);
 tableStyleProperties1.Append(tableStyleConditionalFormattingTableCellProperties);

 // The total row mirrors the header, with the same fonts and fill. Its divider is a top border, so
 // the line separates the last row from the body above it.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties tableStyleProperties2 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties(){ Type = DocumentFormat.OpenXml.Wordprocessing.TableStyleOverrideValues.LastRow };

 // A fresh copy of the header's run properties, needed because the first set is already attached
 // to the header block.
 DocumentFormat.OpenXml.Wordprocessing.RunPropertiesBaseStyle runPropertiesBaseStyle1 = new DocumentFormat.OpenXml.Wordprocessing.RunPropertiesBaseStyle();
 DocumentFormat.OpenXml.Wordprocessing.RunFonts runFonts1 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts(){ AsciiTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorHighAnsi, HighAnsiTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorHighAnsi, EastAsiaTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorEastAsia, ComplexScriptTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorBidi };
 DocumentFormat.OpenXml.Wordprocessing.Italic italic1 = new DocumentFormat.OpenXml.Wordprocessing.Italic();
 DocumentFormat.OpenXml.Wordprocessing.ItalicComplexScript italicComplexScript1 = new DocumentFormat.OpenXml.Wordprocessing.ItalicComplexScript();
 DocumentFormat.OpenXml.Wordprocessing.FontSize fontSize1 = new DocumentFormat.OpenXml.Wordprocessing.FontSize(){ Val = "26" };

 runPropertiesBaseStyle1.Append(runFonts1);
 runPropertiesBaseStyle1.Append(italic1);
 runPropertiesBaseStyle1.Append(italicComplexScript1);
 runPropertiesBaseStyle1.Append(fontSize1);

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties1 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties1 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableCellBorders tableCellBorders1 = new DocumentFormat.OpenXml.Wordprocessing.TableCellBorders();
 // The top border has the same colour, tint and half-point width as the header's bottom line, so
 // both dividers match.
 DocumentFormat.OpenXml.Wordprocessing.TopBorder topBorder = new DocumentFormat.OpenXml.Wordprocessing.TopBorder(){ Val = DocumentFormat.OpenXml.Wordprocessing.BorderValues.Single, Color = "7F7F7F", ThemeColor = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Text1, ThemeTint = "80", Size = 4U, Space = 0U };

 tableCellBorders1.Append(topBorder);
 DocumentFormat.OpenXml.Wordprocessing.Shading shading1 = new DocumentFormat.OpenXml.Wordprocessing.Shading(){ Val = DocumentFormat.OpenXml.Wordprocessing.ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Background1 };

 tableStyleConditionalFormattingTableCellProperties1.Append(tableCellBorders1);
 tableStyleConditionalFormattingTableCellProperties1.Append(shading1);

 tableStyleProperties2.Append(runPropertiesBaseStyle1);
 tableStyleProperties2.Append(tableStyleConditionalFormattingTableProperties1);
 tableStyleProperties2.Append(tableStyleConditionalFormattingTableCellProperties1);

 // First column formatting: the same heading fonts and white fill as the header row, plus
 // right-aligned text and a divider on the right edge of each cell.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties tableStyleProperties3 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties(){ Type = DocumentFormat.OpenXml.Wordprocessing.TableStyleOverrideValues.FirstColumn };

 DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties styleParagraphProperties1 = new DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties();
 // Right justification applies only to paragraphs in first-column cells. All other cells keep the
 // alignment they inherit.
 DocumentFormat.OpenXml.Wordprocessing.Justification justification = new DocumentFormat.OpenXml.Wordprocessing.Justification(){ Val = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right };

 styleParagraphProperties1.Append(justification);

 DocumentFormat.OpenXml.Wordprocessing.RunPropertiesBaseStyle runPropertiesBaseStyle2 = new DocumentFormat.OpenXml.Wordprocessing.RunPropertiesBaseStyle();
 DocumentFormat.OpenXml.Wordprocessing.RunFonts runFonts2 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts(){ AsciiTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorHighAnsi, HighAnsiTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorHighAnsi, EastAsiaTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorEastAsia, ComplexScriptTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorBidi };
 DocumentFormat.OpenXml.Wordprocessing.Italic italic2 = new DocumentFormat.OpenXml.Wordprocessing.Italic();
 DocumentFormat.OpenXml.Wordprocessing.ItalicComplexScript italicComplexScript2 = new DocumentFormat.OpenXml.Wordprocessing.ItalicComplexScript();
 DocumentFormat.OpenXml.Wordprocessing.FontSize fontSize2 = new DocumentFormat.OpenXml.Wordprocessing.FontSize(){ Val = "26" };

 runPropertiesBaseStyle2.Append(runFonts2);
 runPropertiesBaseStyle2.Append(italic2);
 runPropertiesBaseStyle2.Append(italicComplexScript2);
 runPropertiesBaseStyle2.Append(fontSize2);

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties2 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties2 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableCellBorders tableCellBorders2 = new DocumentFormat.OpenXml.Wordprocessing.TableCellBorders();
 // The right border in this column is the vertical divider that the top-left and bottom-left
 // corner blocks later clear.
 DocumentFormat.OpenXml.Wordprocessing.RightBorder rightBorder = new DocumentFormat.OpenXml.Wordprocessing.RightBorder(){ Val = DocumentFormat.OpenXml.Wordprocessing.BorderValues.Single, Color = "7F7F7F", ThemeColor = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Text1, ThemeTint = "80", Size = 4U, Space = 0U };

 tableCellBorders2.Append(rightBorder);
 DocumentFormat.OpenXml.Wordprocessing.Shading shading2 = new DocumentFormat.OpenXml.Wordprocessing.Shading(){ Val = DocumentFormat.OpenXml.Wordprocessing.ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Background1 };

 tableStyleConditionalFormattingTableCellProperties2.Append(tableCellBorders2);
 tableStyleConditionalFormattingTableCellProperties2.Append(shading2);

 // This is the only condition block with paragraph properties. They must come first in the block,
 // which is why this Append precedes the run properties.
 tableStyleProperties3.Append(styleParagraphProperties1);
 tableStyleProperties3.Append(runPropertiesBaseStyle2);
 tableStyleProperties3.Append(tableStyleConditionalFormattingTableProperties2);
 tableStyleProperties3.Append(tableStyleConditionalFormattingTableCellProperties2);

 // Last column formatting: heading fonts and a white fill, with a divider on the left edge that
 // mirrors the first column's right divider. It sets no justification, so those cells keep the
 // alignment they inherit.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties tableStyleProperties4 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties(){ Type = DocumentFormat.OpenXml.Wordprocessing.TableStyleOverrideValues.LastColumn };

 DocumentFormat.OpenXml.Wordprocessing.RunPropertiesBaseStyle runPropertiesBaseStyle3 = new DocumentFormat.OpenXml.Wordprocessing.RunPropertiesBaseStyle();
 DocumentFormat.OpenXml.Wordprocessing.RunFonts runFonts3 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts(){ AsciiTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorHighAnsi, HighAnsiTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorHighAnsi, EastAsiaTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorEastAsia, ComplexScriptTheme = DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorBidi };
 DocumentFormat.OpenXml.Wordprocessing.Italic italic3 = new DocumentFormat.OpenXml.Wordprocessing.Italic();
 DocumentFormat.OpenXml.Wordprocessing.ItalicComplexScript italicComplexScript3 = new DocumentFormat.OpenXml.Wordprocessing.ItalicComplexScript();
 DocumentFormat.OpenXml.Wordprocessing.FontSize fontSize3 = new DocumentFormat.OpenXml.Wordprocessing.FontSize(){ Val = "26" };

 runPropertiesBaseStyle3.Append(runFonts3);
 runPropertiesBaseStyle3.Append(italic3);
 runPropertiesBaseStyle3.Append(italicComplexScript3);
 runPropertiesBaseStyle3.Append(fontSize3);

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties3 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties3 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableCellBorders tableCellBorders3 = new DocumentFormat.OpenXml.Wordprocessing.TableCellBorders();
 // The left border in this column is the divider that the top-right and bottom-right corner blocks
 // later clear.
 DocumentFormat.OpenXml.Wordprocessing.LeftBorder leftBorder = new DocumentFormat.OpenXml.Wordprocessing.LeftBorder(){ Val = DocumentFormat.OpenXml.Wordprocessing.BorderValues.Single, Color = "7F7F7F", ThemeColor = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Text1, ThemeTint = "80", Size = 4U, Space = 0U };
 tableCellBorders3.Append(leftBorder);
 DocumentFormat.OpenXml.Wordprocessing.Shading shading3 = new DocumentFormat.OpenXml.Wordprocessing.Shading(){ Val = DocumentFormat.OpenXml.Wordprocessing.ShadingPatternValues.Clear, Color = "auto", Fill = "FFFFFF", ThemeFill = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Background1 };

 tableStyleConditionalFormattingTableCellProperties3.Append(tableCellBorders3);
 tableStyleConditionalFormattingTableCellProperties3.Append(shading3);

 tableStyleProperties4.Append(runPropertiesBaseStyle3);
 tableStyleProperties4.Append(tableStyleConditionalFormattingTableProperties3);
 tableStyleProperties4.Append(tableStyleConditionalFormattingTableCellProperties3);

 // Odd vertical bands get a light grey fill. With a band size of 1 this means every other column.
 // No Band2Vertical block exists, so even columns get no band shading from this style.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties tableStyleProperties5 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties(){ Type = DocumentFormat.OpenXml.Wordprocessing.TableStyleOverrideValues.Band1Vertical };

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties4 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties4 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties();
 // ThemeFill Background1 with ThemeFillShade darkens the background theme colour, and Fill F2F2F2
 // is the literal RGB value stored with it.
 DocumentFormat.OpenXml.Wordprocessing.Shading shading4 = new DocumentFormat.OpenXml.Wordprocessing.Shading(){ Val = DocumentFormat.OpenXml.Wordprocessing.ShadingPatternValues.Clear, Color = "auto", Fill = "F2F2F2", ThemeFill = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Background1, ThemeFillShade = "F2" };

 tableStyleConditionalFormattingTableCellProperties4.Append(shading4);

 tableStyleProperties5.Append(tableStyleConditionalFormattingTableProperties4);
 tableStyleProperties5.Append(tableStyleConditionalFormattingTableCellProperties4);

 // Odd horizontal bands use the same grey fill. Where an odd row crosses an odd column, both
 // blocks set an identical fill, so the overlap looks the same as either band alone.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties tableStyleProperties6 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties(){ Type = DocumentFormat.OpenXml.Wordprocessing.TableStyleOverrideValues.Band1Horizontal };

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties5 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties5 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties();
 // This is a separate Shading instance with the same values as the vertical band fill, because the
 // earlier one already has a parent.
 DocumentFormat.OpenXml.Wordprocessing.Shading shading5 = new DocumentFormat.OpenXml.Wordprocessing.Shading(){ Val = DocumentFormat.OpenXml.Wordprocessing.ShadingPatternValues.Clear, Color = "auto", Fill = "F2F2F2", ThemeFill = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Background1, ThemeFillShade = "F2" };

 tableStyleConditionalFormattingTableCellProperties5.Append(shading5);

 tableStyleProperties6.Append(tableStyleConditionalFormattingTableProperties5);
 tableStyleProperties6.Append(tableStyleConditionalFormattingTableCellProperties5);

 // The corner blocks each remove one vertical divider. The top-right cell lies in both the header
 // row and the last column. The last-column block gives it a left divider, and this block sets
 // that left border to Nil.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties tableStyleProperties7 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties(){ Type = DocumentFormat.OpenXml.Wordprocessing.TableStyleOverrideValues.NorthEastCell };

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties6 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties6 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableCellBorders tableCellBorders4 = new DocumentFormat.OpenXml.Wordprocessing.TableCellBorders();
 // Nil means no border at all rather than a zero-width line, so it clears a border the cell would
 // otherwise get from a broader condition.
 DocumentFormat.OpenXml.Wordprocessing.LeftBorder leftBorder1 = new DocumentFormat.OpenXml.Wordprocessing.LeftBorder(){ Val = DocumentFormat.OpenXml.Wordprocessing.BorderValues.Nil };

 tableCellBorders4.Append(leftBorder1);

 tableStyleConditionalFormattingTableCellProperties6.Append(tableCellBorders4);

 tableStyleProperties7.Append(tableStyleConditionalFormattingTableProperties6);
 tableStyleProperties7.Append(tableStyleConditionalFormattingTableCellProperties6);

 // The top-left cell lies in both the header row and the first column. Clearing its right border
 // cancels the first column's divider in that one cell.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties tableStyleProperties8 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties(){ Type = DocumentFormat.OpenXml.Wordprocessing.TableStyleOverrideValues.NorthWestCell };

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties7 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties7 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableCellBorders tableCellBorders5 = new DocumentFormat.OpenXml.Wordprocessing.TableCellBorders();
 // Only the right edge is listed, so the other borders of this corner cell are left to the broader
 // conditions.
 DocumentFormat.OpenXml.Wordprocessing.RightBorder rightBorder1 = new DocumentFormat.OpenXml.Wordprocessing.RightBorder(){ Val = DocumentFormat.OpenXml.Wordprocessing.BorderValues.Nil };

 tableCellBorders5.Append(rightBorder1);

 tableStyleConditionalFormattingTableCellProperties7.Append(tableCellBorders5);

 tableStyleProperties8.Append(tableStyleConditionalFormattingTableProperties7);
 tableStyleProperties8.Append(tableStyleConditionalFormattingTableCellProperties7);

 // The bottom-right cell lies in both the total row and the last column. Clearing its left border
 // cancels the last column's divider there.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties tableStyleProperties9 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties(){ Type = DocumentFormat.OpenXml.Wordprocessing.TableStyleOverrideValues.SouthEastCell };

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties8 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties8 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableCellBorders tableCellBorders6 = new DocumentFormat.OpenXml.Wordprocessing.TableCellBorders();
 DocumentFormat.OpenXml.Wordprocessing.LeftBorder leftBorder2 = new DocumentFormat.OpenXml.Wordprocessing.LeftBorder(){ Val = DocumentFormat.OpenXml.Wordprocessing.BorderValues.Nil };

 tableCellBorders6.Append(leftBorder2);

 tableStyleConditionalFormattingTableCellProperties8.Append(tableCellBorders6);

 tableStyleProperties9.Append(tableStyleConditionalFormattingTableProperties8);
 tableStyleProperties9.Append(tableStyleConditionalFormattingTableCellProperties8);

 // The bottom-left cell lies in both the total row and the first column. Its right border is
 // cleared, as in the top-left cell.
 DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties tableStyleProperties10 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleProperties(){ Type = DocumentFormat.OpenXml.Wordprocessing.TableStyleOverrideValues.SouthWestCell };

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties9 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties9 = new DocumentFormat.OpenXml.Wordprocessing.TableStyleConditionalFormattingTableCellProperties();

 DocumentFormat.OpenXml.Wordprocessing.TableCellBorders tableCellBorders7 = new DocumentFormat.OpenXml.Wordprocessing.TableCellBorders();
 DocumentFormat.OpenXml.Wordprocessing.RightBorder rightBorder2 = new DocumentFormat.OpenXml.Wordprocessing.RightBorder(){ Val = DocumentFormat.OpenXml.Wordprocessing.BorderValues.Nil };

 tableCellBorders7.Append(rightBorder2);

 tableStyleConditionalFormattingTableCellProperties9.Append(tableCellBorders7);

 tableStyleProperties10.Append(tableStyleConditionalFormattingTableProperties9);
 tableStyleProperties10.Append(tableStyleConditionalFormattingTableCellProperties9);

 // Style children are appended in schema order: name, basedOn, uiPriority, rsid, paragraph
 // properties, table properties, then the ten condition blocks. Moving any of the first six calls
 // out of this order would produce a styles part that breaks the schema sequence.
 style.Append(styleName);
 style.Append(basedOn);
 style.Append(uIPriority);
 style.Append(rsid);
 style.Append(styleParagraphProperties);
 style.Append(styleTableProperties);
 // The condition blocks are appended header row first and corner cells last. Each block is keyed
 // by its Type value, so each condition appears once.
 style.Append(tableStyleProperties1);
 style.Append(tableStyleProperties2);
 style.Append(tableStyleProperties3);
 style.Append(tableStyleProperties4);
 style.Append(tableStyleProperties5);
 style.Append(tableStyleProperties6);
 style.Append(tableStyleProperties7);
 style.Append(tableStyleProperties8);
 style.Append(tableStyleProperties9);
 style.Append(tableStyleProperties10);

 // The returned Style has no parent yet. Attach it to only one styles part, because appending an
 // element that already has a parent throws in the Open XML SDK.
 return style;}
 
}
