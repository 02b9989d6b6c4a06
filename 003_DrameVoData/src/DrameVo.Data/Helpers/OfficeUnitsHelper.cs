/*
 * Converts between Office measurement units (EMU, points, twentieths of a point, pixels, column
 * character widths and centimetres) and turns spreadsheet column numbers into letter names. Pixels
 * are the hub: points use a 4/3 factor, characters use 7 pixels each plus 5 pixels of padding, and
 * EMU use 9525 per pixel. Chained conversions such as Points2Characters pass through an integer
 * pixel count, so rounding happens at that step. The column-name helpers handle only one- and
 * two-letter names, up to ZZ.
 */
using System;
using System.Text;

namespace DrameVo.Data.Helpers;

public static class OfficeUnitsHelper
{
    public const float DefaultColumnWidthCharacters = 8.43F;
    public const float DefaultRowHeightPoints = 15F;

    /// <summary>
    ///     1 cm is equal to 360_000 EMU.
    /// </summary>
    public const double CmAsOneEmu = 360000.0;

    /// <summary>
    ///     Centimetres measured from left edge for an embedded image at off-set 0,0
    ///     PowerPoint only accepts left measurements between cm
    /// </summary>
    public const double PowerPointPermittedCmValue = 5963.92;

    public const int PowerPointCellImageMaxOffsetPercent = 100_000;

    public const float MaxExcelColumnWidthCharacters = 255F;
    public const float MaxExcelRowHeightPoints = 409F;
    public const int MaxExcelCharactersInCell = 32_767;
    public const int MaxExcelRows = 1_048_576;
    public const int MaxExcelColumns = 16_384;
    public const int MaxExcelPivotCacheFields = 1_024;
    /// <summary>
    /// Float approximation of 4/3, used as pixels per point when converting both to and from
    /// pixels.
    /// </summary>
    private const float OneAndThird = 1.33333337F;
    /// <summary>
    /// These are recomputed on each access; for example 8.43 characters gives round(59.01) + 5 = 64
    /// pixels, and 15 points gives 20 pixels.
    /// </summary>
    public static int DefaultColumnWidthPixels => Characters2Pixels(DefaultColumnWidthCharacters);
    public static int DefaultRowHeightPixels => Points2Pixels(DefaultRowHeightPoints);
    public static int MaxExcelColumnWidthPixels => Characters2Pixels(MaxExcelColumnWidthCharacters);
    public static int MaxExcelRowHeightPixels => Points2Pixels(MaxExcelRowHeightPoints);

    /// <summary>
    ///     Converts value in EMU to centimetres.
    /// </summary>
    public static double EmuToCentimetres(long emu)
    {
        return emu / CmAsOneEmu;
    }

    public static int Emu2Pixels(long emu)
    {
        // 9525 EMU make one pixel, so 95250 EMU gives 10; the decimal Math.Round sends midpoints
        // to the even neighbour.
        return emu == 0 ? 0 : (int)Math.Round((decimal)emu / 9525);
    }

    public static int Points2Pixels(float points)
    {
        // Rounds to the nearest pixel, so 409 points (533.33 raw... 409 × 4/3 = 545.33) gives 545.
        return points == 0 ? 0 : (int)Math.Round(points * OneAndThird);
    }

    public static float Points2Characters(float points)
    {
        return Pixels2Characters(Points2Pixels(points));
    }

    public static int TwentiethPoints2Pixels(int twentiethPoints)
    {
        // For example, 300 twentieths is 15 points, which gives 20 pixels.
        return Points2Pixels(twentiethPoints / 20F);
    }

    public static float TwentiethPoints2Characters(int twentiethPoints)
    {
        return Pixels2Characters(Points2Pixels(twentiethPoints / 20F));
    }

    /// <summary>
    ///     definition of the Solver
    ///     https://officeopenxml.com/WPExcelWidth.php
    ///     https://polymathdevelopment.com/how-to-convert-width-between-pixels-and-characters-where-calibri-is-the-default-font-case-1/
    /// </summary>
    public static float Pixels2Characters(int pixels)
    {
        // Inverse of Characters2Pixels: 64 pixels gives (64 - 5) / 7 ≈ 8.43 characters. Only zero
        // is special-cased to zero.
        return (float)pixels == 0 ? 0 : ((float)pixels - 5) / 7;
    }

    public static float Pixels2Points(int pixels)
    {
        return pixels == 0 ? 0 : pixels / OneAndThird;
    }

    public static int Pixels2Emu(int pixels)
    {
        // The multiplication is done in int, so it overflows above roughly 225,000 pixels.
        return pixels * 9525;
    }

    /// <summary>
    ///     Converts value in pixels to centimetres.
    /// </summary>
    public static double Pixels2Centimetres(int pixels)
    {
        // One pixel is 9525 / 360000 ≈ 0.0265 cm.
        return EmuToCentimetres(Pixels2Emu(pixels));
    }

    public static int Characters2Pixels(float characters)
    {
        // Zero stays zero; otherwise 7 pixels per character plus 5, so 255 characters gives 1790
        // pixels.
        return characters == 0 ? 0 : (int)Math.Round(characters * 7) + 5;
    }

    public static float Characters2Points(float characters)
    {
        return Pixels2Points(Characters2Pixels(characters));
    }

    /// <summary>
    ///     Converts value in centimetres to EMU.
    /// </summary>
    public static double CentimetresToEmu(double centimetres)
    {
        // 1 pt = 12 700 EMU
        // 72 pt = 1 inch
        // 2.54 cm = 1 inch
        return centimetres * CmAsOneEmu;
    }


    public static string CellColumnNameFromIndex(int columnIndex)
    {
        // Column numbers are 1-based: 1 gives "A" and 26 gives "Z".
        var dividend = columnIndex;
        if (dividend <= 26)
        {
            return ((char)(64 + dividend)).ToString();
        }

        var columnName = new StringBuilder();

        // For 28: floor(27 / 26) = 1 gives 'A' and 27 % 26 = 1 gives 'B', so the result is "AB".
        // 702 gives "ZZ", the highest two-letter name.
        var quotient = (int)Math.Floor((dividend - 1) / 26D);
        columnName.Append((char)(64 + quotient));
        columnName.Append((char)(65 + (dividend - 1) % 26));
        return columnName.ToString();
    }

    public static string GetColumnName(string columnName, int index)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(columnName);

        if (columnName.Length == 1)
        {
            if (columnName.Equals("A", StringComparison.OrdinalIgnoreCase) && index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "There are no previous columns in Excel before 'A'.");
            }

            // The index is an offset from the given column: "C" with 2 gives 2 + 2 + 1 = 5, which
            // is "E".
            return CellColumnNameFromIndex((columnName[0] - 65 + index) + 1);
        }

        if (columnName.Length == 2)
        {
            // "AB" with offset 1 gives (1 × 26) + 2 + 1 = 29, which is "AC".
            return CellColumnNameFromIndex((((columnName[0] - 65) + 1) * 26) + ((columnName[1] - 65) + 1) + index);
        }

        throw new NotSupportedException($"Columns more than 'ZZ' are not supported");
    }
}
