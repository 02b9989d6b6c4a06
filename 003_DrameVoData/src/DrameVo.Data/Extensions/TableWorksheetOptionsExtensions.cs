/*
 * Turns a worksheet's first-cell reference such as "C5" into a 1-based (row, column) origin, with
 * the row first in the tuple. GetAbsoluteOrigin finds the first digit and parses the rest of the
 * text as the row. It then converts the leading letters into a column through
 * GetColumnIndexFromString, which weights each letter's alphabet position by powers of 26. Any
 * exception is swallowed, and the finally block resets values outside Excel's limits to 1.
 */
using System.Globalization;
using DrameVo.Data.Helpers;

namespace DrameVo.Data.Extensions;

public static class TableWorksheetOptionsExtensions
{
    public static (int, int) GetAbsoluteOrigin(this TableWorksheetOptions options)
    {
        ArgumentNullException.ThrowIfNull(options);

        int column = 1;
        int row = 1;

        try
        {
            // A default first cell returns (1, 1) without reading FirstCellName at all.
            if (options.HasDefaultFirstCell)
            {
                return (1, 1);
            }

            int lettersCount = -1;
            int i = 0;
            // The first digit marks where the letters end: for "AB12" the digit is at index 2, so
            // lettersCount is 2 and the row text is "12".
            foreach (var item in options.FirstCellName)
            {
                if (int.TryParse(item.ToString(), out int _))
                {
                    lettersCount = i;
                    if (lettersCount == -1)
                    {
                        break;
                    }

                    var num = options.FirstCellName[lettersCount..];
                    if (int.TryParse(num, out int rowParsed))
                    {
                        row = rowParsed;
                        break;
                    }
                }

                i++;
            }

            // With no digit in the name, the default origin of (1, 1) is kept.
            if (lettersCount == -1)
            {
                return (row, column);
            }

            // For "AB12" the letters are "AB", which give a column of 1 × 26 + 2 = 28, so the
            // result is (12, 28).
            var letters = options.FirstCellName!.FirstNCharacters(lettersCount);
            column = GetColumnIndexFromString(letters);
        }
        catch
        {
            // Any kind of issue will fall back on default values - we do not want tables to stop
            // uploading just because they blank worksheet setting isn't in a valid format.
        }
        finally
        {
            // Invalid values for the columns and row will be set to the default of 1.
            if (column < 1 || column > OfficeUnitsHelper.MaxExcelColumns)
            {
                column = 1;
            }

            if (row < 1 || row > OfficeUnitsHelper.MaxExcelRows)
            {
                row = 1;
            }
        }

        return (row, column);
    }

    /// <summary>
    /// Each letter's 1-based alphabet position is multiplied by 26 raised to its distance from the
    /// right end, and the products are summed; a null or empty name maps to 1.
    /// </summary>
    private static int GetColumnIndexFromString(string? columnName)
    {
        if (string.IsNullOrEmpty(columnName))
        {
            return 1;
        }

        var result = new List<double>();
        int i = 0;
        foreach (var item in columnName)
        {
            double pow = columnName.Length - 1 - i;
            double sum = item.GetIndexInAlphabet() * Math.Pow(26, pow);
            result.Add(sum);
            i++;
        }

        if (result.Count == 0)
        {
            return 1;
        }

        // The double sum is parsed back as invariant text, so a sum outside int range fails the
        // parse and yields 1.
        if (!int.TryParse(result.Sum().ToString(CultureInfo.InvariantCulture), out int returnValue))
        {
            return 1;
        }

        return returnValue;
    }

    private static int GetIndexInAlphabet(this char value)
    {
        char valueParsed = char.ToUpper(value, CultureInfo.InvariantCulture);
        if (valueParsed is >= 'A' and <= 'Z')
        {
            return 1 + (valueParsed - 'A');
        }

        // Digits or other symbols among the letters land here, and GetAbsoluteOrigin's catch
        // leaves the column at 1.
        throw new ArgumentOutOfRangeException(nameof(value), "This method only accepts standard Latin characters.");
    }
}
