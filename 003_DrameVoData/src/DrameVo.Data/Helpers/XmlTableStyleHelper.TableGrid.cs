/*
 * Builds a Word table-style element for a grid table with single thin lines on every outer edge
 * and between all cells. A flag switches it to a light variant. The single private method returns
 * the style unattached, and nothing here adds it to a document.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Helpers;

public static partial class XmlTableStyleHelper
{
    /// <summary>
    /// When createLightVariant is true, the id, name, UI priority, rsid and all six borders take
    /// the light values; otherwise the plain grid values are used. Each call builds a fresh element
    /// tree, so no nodes are shared between results.
    /// </summary>
    private static Style GetTableStyleTableGrid(bool createLightVariant = false)
    {
        var styleId = createLightVariant ? "TableGridLight" : "TableGrid";
        var styleName = createLightVariant ? "Grid Table Light" : "Table Grid";

        var tableStyle = new Style { Type = StyleValues.Table, StyleId = styleId };

        var styleNameTableGrid = new StyleName { Val = styleName };

        // The style inherits whatever the style with id TableNormal defines; only the settings
        // added below override it.
        var basedOn = new BasedOn { Val = "TableNormal" };

        var uiPriority = new UIPriority { Val = createLightVariant ? 40 : 39 };

        var rsid = new Rsid { Val = createLightVariant ? "00740E1E" : "00044CF1" };

        var paragraphPropertiesGrid = new StyleParagraphProperties();
        var spacingBetweenLines = new SpacingBetweenLines
            { After = "0", Line = "240", LineRule = LineSpacingRuleValues.Auto };

        paragraphPropertiesGrid.Append(spacingBetweenLines);

        var tableStyleProperties = new StyleTableProperties();
        var tableBorders = new TableBorders();
        // Size is in eighths of a point, so 4 gives a half-point line; Space 0 leaves no padding
        // between the border and the text.
        var topBorder = new TopBorder
            { Val = BorderValues.Single, Color = "auto", Size = 4U, Space = 0U };

        // The light variant keeps a literal color and also adds a theme color reference,
        // Background1 with a shade, which theme-aware readers apply instead.
        if (createLightVariant)
        {
            topBorder.Color = "BFBFBF";
            topBorder.ThemeColor = ThemeColorValues.Background1;
            topBorder.ThemeShade = "BF";
        }

        var leftBorder = new LeftBorder { Val = BorderValues.Single, Color = "auto", Size = 4U, Space = 0U };

        if (createLightVariant)
        {
            leftBorder.Color = "BFBFBF";
            leftBorder.ThemeColor = ThemeColorValues.Background1;
            leftBorder.ThemeShade = "BF";
        }

        var bottomBorder = new BottomBorder { Val = BorderValues.Single, Color = "auto", Size = 4U, Space = 0U };

        if (createLightVariant)
        {
            bottomBorder.Color = "BFBFBF";
            bottomBorder.ThemeColor = ThemeColorValues.Background1;
            bottomBorder.ThemeShade = "BF";
        }

        var rightBorder = new RightBorder { Val = BorderValues.Single, Color = "auto", Size = 4U, Space = 0U };

        if (createLightVariant)
        {
            rightBorder.Color = "BFBFBF";
            rightBorder.ThemeColor = ThemeColorValues.Background1;
            rightBorder.ThemeShade = "BF";
        }

        var insideHorizontalBorder = new InsideHorizontalBorder
            { Val = BorderValues.Single, Color = "auto", Size = 4U, Space = 0U };

        if (createLightVariant)
        {
            insideHorizontalBorder.Color = "BFBFBF";
            insideHorizontalBorder.ThemeColor = ThemeColorValues.Background1;
            insideHorizontalBorder.ThemeShade = "BF";
        }

        var insideVerticalBorder = new InsideVerticalBorder
            { Val = BorderValues.Single, Color = "auto", Size = 4U, Space = 0U };

        if (createLightVariant)
        {
            insideVerticalBorder.Color = "BFBFBF";
            insideVerticalBorder.ThemeColor = ThemeColorValues.Background1;
            insideVerticalBorder.ThemeShade = "BF";
        }

        // Borders are appended in the order the WordprocessingML schema sequence requires;
        // reordering them can yield markup that fails validation.
        tableBorders.Append(topBorder);
        tableBorders.Append(leftBorder);
        tableBorders.Append(bottomBorder);
        tableBorders.Append(rightBorder);
        tableBorders.Append(insideHorizontalBorder);
        tableBorders.Append(insideVerticalBorder);

        tableStyleProperties.Append(tableBorders);

        // The style's children also follow the schema sequence: name, basedOn, uiPriority, rsid,
        // then the paragraph and table properties.
        tableStyle.Append(styleNameTableGrid);
        tableStyle.Append(basedOn);
        tableStyle.Append(uiPriority);
        tableStyle.Append(rsid);
        tableStyle.Append(paragraphPropertiesGrid);
        tableStyle.Append(tableStyleProperties);

        return tableStyle;
    }
}
