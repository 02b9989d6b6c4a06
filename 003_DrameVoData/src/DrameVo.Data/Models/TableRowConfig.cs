/*
 * Holds one table row's cells and derives everything else from them: position from the first cell,
 * column count from the cell list, and merge flags from each cell's CellsMergedHorizontally and
 * VerticalMerge.
 */
using DrameVo.Data.Enums;
using DrameVo.Data.Helpers;

namespace DrameVo.Data;

/// <summary>
/// A single row of a TableConfig, holding its SimpleCell objects
/// </summary>
public class TableRowConfig
{
    /// <summary>
    /// With no cells, or a null list, the position falls back to (1, 1).
    /// </summary>
    public (int, int) AbsolutePosition => Cells?.FirstOrDefault()?.AbsolutePosition ?? (1, 1);

    /// <summary>
    /// A cell at absolute (2, 3) with CellsMergedHorizontally 2 yields (2, 3, 5).
    /// </summary>
    public List<(int, int, int)> HorizontalMerges =>
        [.. Cells.Where(cell => cell.CellsMergedHorizontally > 0)
            .Select(cell => (cell.AbsolutePosition.Row, cell.AbsolutePosition.Col, cell.AbsolutePosition.Col + cell.CellsMergedHorizontally))
        ];

    public bool HasHorizontalMerges => Cells.Exists(cell => cell.CellsMergedHorizontally > 0);
    public bool HasVerticalMerges => Cells.Exists(cell => cell.VerticalMerge != SimpleCellVerticalMerge.None);

    public int ColumnCount => Cells?.Count ?? 0;

    public int RelativeIndex { get; set; } = -1;
    public int HeightPixels { get; set; } = OfficeUnitsHelper.DefaultRowHeightPixels;

    public List<SimpleCell> Cells { get; set; } = [];
}
