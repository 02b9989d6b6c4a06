/*
 * Holds the value and styling of one cell and turns that value into display text. SimpleCell
 * carries the value, font, colors, alignment, merge span and an optional image or hyperlink.
 * SetColors fills its two color slots from an issue level. GetText formats the value according to
 * its runtime type, using the invariant culture. SimpleCellImageConfiguration keeps an image's
 * pixel size, and EnsurePictureFits shrinks that size in place until it is within the helper's
 * maximum column width and row height.
 */
using System.Drawing;
using System.Globalization;
using DrameVo.Data.Enums;
using DrameVo.Data.Extensions;
using DrameVo.Data.Helpers;
using Color = System.Drawing.Color;

namespace DrameVo.Data;

public class SimpleCell
{
  /// <summary>
  /// The runtime type of Value picks the formatting branch in GetText, and a null Value gives null
  /// text.
  /// </summary>
  public object Value { get; set; }
  public Color? BackgroundColor { get; set; }
  public Color? TextColor { get; set; }
  /// <summary>
  /// Only GetText reads this, and only for string values. It is true by default, so strings go
  /// through both cleanup extensions unless it is turned off.
  /// </summary>
  public bool ReplaceSpecialCharactersWithSquareBrackets { get; set; } = true;
  public string FontName { get; set; } = string.Empty;
  public bool IsBold { get; set; }
  public bool IsItalic { get; set; }
  public bool IsUnderlined { get; set; }
  public double? FontSizePts { get; set; }
  /// <summary>
  /// Format string for DateTime, DateTimeOffset, long, float and int values, applied with the
  /// invariant culture. For example, Format "N2" and an int of 1234 give "1,234.00". Other value
  /// types ignore it.
  /// </summary>
  public string Format { get; set; }
  public CellBordersConfig BordersConfig { get; set; }
  public SimpleCellHorizontalAlignment HorizontalAlignment { get; set; }
  public SimpleCellVerticalAlignment VerticalAlignment { get; set; }
  public SimpleCellTextDirection TextDirection { get; set; }
  public SimpleCellHyperlinkConfiguration HyperlinkConfiguration { get; set; }
  public SimpleCellImageConfiguration ImageConfiguration { get; set; }
  public bool HasImage => ImageConfiguration != null;
  /// <summary>
  /// (-1, -1) is the value before a position is assigned, here and in RelativePosition.
  /// </summary>
  public (int Row, int Col) AbsolutePosition { get; set; } = (-1, -1);
  public (int Row, int Col) RelativePosition { get; set; } = (-1, -1);
  public int WidthPixels { get; set; } = OfficeUnitsHelper.DefaultColumnWidthPixels;
  /// <summary>
  /// The number of grid columns the cell spans; 1 means no horizontal merge.
  /// </summary>
  public int GridSpan { get; set; } = 1;
  public SimpleCellVerticalMerge VerticalMerge { get; set; } = SimpleCellVerticalMerge.None;
  /// <summary>
  /// The extra columns covered beyond the first: a GridSpan of 3 gives 2, and the default of 1
  /// gives 0.
  /// </summary>
  public int CellsMergedHorizontally => GridSpan - 1;
  public bool WrapText { get; set; } = true;

  /*
  * Sets Text and Background colors on a simple cell based on issue level
  */
  public void SetColors(IssueLevel issueLevel,
    Color? normalCellColor,
    Color? infoCellColor,
    Color? warningCellColor,
    Color? errorCellColor,
    Color? criticalCellColor,
    Color? fatalCellColor,
    Color? normalCellTextColor,
    Color? infoCellTextColor,
    Color? warningCellTextColor,
    Color? errorCellTextColor,
    Color? criticalCellTextColor,
    Color? fatalCellTextColor
  )
  {
    // Each level uses only its own pair of arguments, and a null argument leaves the matching
    // current color unchanged. For example, Warning with a yellow background and a null text color
    // sets only the background. A level with no case below keeps both colors as they are.
    switch (issueLevel)
    {
      case IssueLevel.Fatal:
        if (fatalCellTextColor != null)
          TextColor = fatalCellTextColor.Value;
        if (fatalCellColor != null)
          BackgroundColor = fatalCellColor;
        break;
      case IssueLevel.Critical:
        if (criticalCellTextColor != null)
          TextColor = criticalCellTextColor.Value;
        if (criticalCellColor != null)
          BackgroundColor = criticalCellColor;
        break;
      case IssueLevel.Error:
        if (errorCellTextColor != null)
          TextColor = errorCellTextColor;

        if (errorCellColor != null)
          BackgroundColor = errorCellColor;
        break;

      case IssueLevel.Warning:
        if (warningCellTextColor != null)
          TextColor = warningCellTextColor;

        if (warningCellColor != null)
          BackgroundColor = warningCellColor;
        break;
      case IssueLevel.Info:
        if (infoCellTextColor != null)
          TextColor = infoCellTextColor;

        if (infoCellColor != null)
          BackgroundColor = infoCellColor;
        break;
      // IssueLevel.All takes the normal-cell colors.
      case IssueLevel.All:
        if (normalCellTextColor != null)
          TextColor = normalCellTextColor;

        if (normalCellColor != null)
          BackgroundColor = normalCellColor;
        break;
    }
  }

  public string GetText()
  {
    // This is checked before Value is looked at. An image cell with no base64 data returns the
    // fixed placeholder text, while one with data falls through and formats Value like any other
    // cell.
    if (HasImage)
      if (string.IsNullOrEmpty(ImageConfiguration?.ImageDataBase64))
        return "UNABLE TO LOAD IMAGE";

    // Null returns null. Strings go through the cleanup extensions, the bracket one first when the
    // flag is set, and the null-conditional lets a null result from it skip the second. Types
    // without a case, such as double or decimal, use their parameterless ToString and only the XML
    // cleanup.
    return Value switch
    {
      null => null,
      DateTime dateTimeVal => dateTimeVal.ToString(Format, CultureInfo.InvariantCulture),
      DateTimeOffset dateTimeOffsetVal => dateTimeOffsetVal.ToString(Format, CultureInfo.InvariantCulture),
      long longVal => longVal.ToString(Format, CultureInfo.InvariantCulture),
      float floatVal => floatVal.ToString(Format, CultureInfo.InvariantCulture),
      int intVal => intVal.ToString(Format, CultureInfo.InvariantCulture),
      string stringVal => ReplaceSpecialCharactersWithSquareBrackets
        ? stringVal.ReplaceSpecialCharactersWithSquareBrackets()?.RemoveInvalidXmlCharacters()
        : stringVal.RemoveInvalidXmlCharacters(),
      _ => Value.ToString()?.RemoveInvalidXmlCharacters()
    };
  }
}

/// <summary>
/// Image data and pixel size for a cell. SimpleCell.HasImage is true whenever one of these is
/// attached, even when its data is empty.
/// </summary>
public class SimpleCellImageConfiguration
{
  public string ImageDataBase64 { get; set; } = string.Empty;
  public string Name { get; set; } = string.Empty;
  public int HeightPixels { get; set; }
  public int WidthPixels { get; set; }

  /*
   * Downsize the image until it is small enough to fit in a cell
   */
  public void EnsurePictureFits()
  {
    // Any exception is discarded, so the method never throws and the sizes stay as they were last
    // assigned.
    try
    {
      // The limits are inclusive, so a size equal to the maximum already fits and nothing changes.
      if (WidthFits && HeightFits)
      {
        return;
      }

      var downSizeAmount = 0.95f;

      // Only the width is over, so both sides are scaled by the width limit's ratio. If the limit
      // were 1000, a 2000 by 300 image would become 1000 by 150. The height only shrinks, so it
      // still fits.
      if (!WidthFits && HeightFits)
      {
        //Shrink proportionally against width
        var newWidthRatio = (float)OfficeUnitsHelper.MaxExcelColumnWidthPixels / WidthPixels;
        WidthPixels = OfficeUnitsHelper.MaxExcelColumnWidthPixels; //Set to max allowable
        HeightPixels = (int)Math.Round(HeightPixels * newWidthRatio);
      }
      else if (!HeightFits && WidthFits)
      {
        //Shrink proportionally against height
        var newHeightRatio = (float)OfficeUnitsHelper.MaxExcelRowHeightPixels / HeightPixels;
        // The mirror case: the height is over and the width fits. The ratio is below one, so the
        // width shrinks and keeps fitting.
        HeightPixels = OfficeUnitsHelper.MaxExcelRowHeightPixels; //Set to max allowable
        WidthPixels = (int)Math.Round(WidthPixels * newHeightRatio);
      }
      else
      {
        //Shrink width and Height proportionally each iteration until both fit
        do
        {
          // Both sides are over, so each shrinks by 5% per pass, rounded each time, until both
          // fit. For example, 3000 by 2000 becomes 2850 by 1900 after one pass.
          WidthPixels = (int)Math.Round(WidthPixels * downSizeAmount);
          HeightPixels = (int)Math.Round(HeightPixels * downSizeAmount);
        } while (!HeightFits || !WidthFits);
      }
    }
    catch
    {
      // Swallow
    }
  }

  private bool HeightFits => HeightPixels <= OfficeUnitsHelper.MaxExcelRowHeightPixels;
  private bool WidthFits => WidthPixels <= OfficeUnitsHelper.MaxExcelColumnWidthPixels;
}

public class SimpleCellHyperlinkConfiguration
{
  /// <summary>
  /// Both members are required and init-only, so a link's text and target are set once, at
  /// construction.
  /// </summary>
  public required string DisplayText { get; init; }
  public required string Uri { get; init; }
}
