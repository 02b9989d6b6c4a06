using DrameVo.Data.Extensions;
using DrameVo.Data.Enums;
using DrameVo.Data.Helpers;

namespace DrameVo.Data;

/// <summary>
/// Returns a list of <see cref="TableRowConfig"/> objects, with associated <see cref="SimpleCell"/> objects,
/// which is used by <see cref="DocumentFormat.TableConverters.TableToExcelConverter"/> to generate a
/// <see cref="DocumentFormat.WorksheetWrapper"/>
/// </summary>
public class TableConfig
{
    public int RowCount => RowConfigs?.Count ?? 0;
    /// <summary>
    /// Width of the widest row, so rows may differ in length: rows of 3, 5 and 4 cells give 5.
    /// Needs at least one row, because Max throws on an empty sequence.
    /// </summary>
    public int ColumnCount => RowConfigs.Max(rc => rc.ColumnCount);
    /// <summary>
    /// Sums the row lengths rather than multiplying RowCount by ColumnCount, so rows of 3, 5 and 4
    /// cells give 12, not 15.
    /// </summary>
    public int CellCount => RowCount > 0 ? RowConfigs.Sum(rc => rc.ColumnCount) : 0;
    public bool HasHorizontalMerges => RowConfigs.Exists(rc => rc.HasHorizontalMerges);
    public bool HasVerticalMerges => RowConfigs.Exists(rc => rc.HasVerticalMerges);
    /// <summary>
    /// Falls back to (1, 1) when there are no rows or the first row has no cells.
    /// </summary>
    public (int, int) AbsolutePosition => RowConfigs?.FirstOrDefault()?.AbsolutePosition ?? (1, 1);

    /// <summary>
    /// Sets each cell to (its row's RelativeIndex, its list index). A row still at RelativeIndex -1
    /// gives its cells row -1. IndexOf returns the first match, so a cell object listed twice in a
    /// row gets the same column both times.
    /// </summary>
    private void UpdateAllCellRelativeIndexes()
    {
        foreach (var rowConfig in RowConfigs)
            foreach (var cell in rowConfig.Cells)
                cell.RelativePosition = (rowConfig.RelativeIndex, rowConfig.Cells.IndexOf(cell));
    }

    /// <summary>
    /// For each row with horizontal merges, inserts blank cells after every cell whose GridSpan is
    /// not 1, so the merged columns get list entries of their own. For example, a 40-pixel cell
    /// with CellsMergedHorizontally 2 becomes 80 pixels wide, followed by two zero-width blanks.
    /// </summary>
    public void NormaliseGrid()
    {
        // Reinitialise all cells' relative positions because the
        //    control's layout should always reflect reality.
        UpdateAllCellRelativeIndexes();

        // An exception inside a row is swallowed by the empty catch below, and the loop moves to
        // the next row. That row keeps whatever cells were inserted before the throw.
        for (int rowConfigsIndex = 0; rowConfigsIndex < RowConfigs.Count; rowConfigsIndex++)
        {
            try
            {
                if (!RowConfigs[rowConfigsIndex].HasHorizontalMerges)
                    continue;

                for (int cellsIndex = 0; cellsIndex < RowConfigs[rowConfigsIndex].Cells.Count; cellsIndex++)
                {
                    if (RowConfigs[rowConfigsIndex].Cells[cellsIndex].GridSpan != 1)
                    {
                        var currentCell = RowConfigs[rowConfigsIndex].Cells[cellsIndex];
                        // Range(1, n) yields n items, so n clones are made, and none when n is 0.
                        // Only RelativePosition, Value and WidthPixels are reset afterwards;
                        // everything else stays as Clone produced it.
                        var extraCells = new List<SimpleCell>(
                            Enumerable.Range(1, currentCell.CellsMergedHorizontally)
                                .Select(_ => currentCell.Clone())
                        );

                        currentCell.WidthPixels *= currentCell.CellsMergedHorizontally;

                        // Newly-inserted cells need to have their RelativePosition and other
                        //    attributes set to reflect reality, so that the array's format
                        //    matches its actual content, and subsequent calls to NormaliseGrid()
                        //    will not exhibit unexpected or inconsistent behaviour
                        foreach (var extraCell in extraCells)
                        {
                            // The extras take the columns straight after the merged cell: a merged
                            // cell at column 2 gives extras at columns 3, 4 and so on.
                            extraCell.RelativePosition = (
                                currentCell.RelativePosition.Row,
                                1 + currentCell.RelativePosition.Col + extraCells.IndexOf(extraCell)
                            );
                            extraCell.Value = string.Empty;
                            extraCell.WidthPixels = 0;

                            // ColumnCount is read again for each extra, so it already includes
                            // extras added earlier in this loop.
                            if (extraCell.RelativePosition.Col >= RowConfigs[rowConfigsIndex].ColumnCount)
                            {
                                // These need to be added to the end of the row
                                RowConfigs[rowConfigsIndex].Cells.Add(extraCell);
                            }
                            else
                            {
                                // This needs to be shuffled to the SimpleCell's relative position
                                // This means that each existing cell in the rest of the array needs to be 
                                //    shuffled forward a space (i.e. its RelativePosition.Item2 will be 
                                //    updated by one)
                                foreach (var cell in RowConfigs[rowConfigsIndex].Cells.Where(
                                            cell =>
                                                cell.RelativePosition.Col >= extraCell.RelativePosition.Col
                                        )
                                    )
                                {
                                    // Shifting happens before the insert, so the new cell is not
                                    // shifted itself. This keeps RelativePosition.Col equal to
                                    // list index for every later cell.
                                    cell.RelativePosition = (
                                        cell.RelativePosition.Row,
                                        cell.RelativePosition.Col + 1
                                    );
                                }


                                // The Col value is used as a list index; this relies on the
                                // positions set by UpdateAllCellRelativeIndexes at the start.
                                RowConfigs[rowConfigsIndex].Cells.Insert(
                                    extraCell.RelativePosition.Col,
                                    extraCell
                                );
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Builds a new flat list, row by row, on every call. Adding or removing items in the returned
    /// list does not change the rows.
    /// </summary>
    public List<SimpleCell> Cells =>
        [.. RowConfigs.SelectMany(rc => rc.Cells)];

    public List<TableRowConfig> RowConfigs { get; set; } = [];
    public TableBordersConfig? BordersConfig { get; set; }
    /// <summary>
    /// Needs every row to have at least relativeColIndex + 1 cells. A shorter row makes the list
    /// indexer throw ArgumentOutOfRangeException.
    /// </summary>
    public List<SimpleCell> GetCellsInColumn(int relativeColIndex)
    => RowConfigs.ConvertAll(rc => rc.Cells[relativeColIndex]);
    /// <summary>
    /// The widest cell in that column across all rows: widths 0, 60 and 45 give 60. Zero-width
    /// merge blanks therefore never lower a column's width.
    /// </summary>
    public int GetColumnWidthPixels(int relativeColIndex)
    => RowConfigs.Max(rc => rc.Cells[relativeColIndex].WidthPixels);
    /// <summary>
    /// Returns zero-indexed co-ordinates of the merges. The tuple is:
    ///    Item1: top row, zero-indexed
    ///    Item2: left column, zero-indexed
    ///    Item3: right column, zero index
    /// </summary>
    public List<(int, int, int)> HorizontalMerges =>
        RowConfigs?.SelectMany(rc => rc.HorizontalMerges)?.ToList() ?? [];

    /// <summary>
    /// Returns zero-indexed co-ordinates of the merges. The tuple is:
    ///    Item1: top row, zero-indexed
    ///    Item2: bottom row (inclusive), zero-indexed
    ///    Item3: column, zero index
    /// </summary>
    public List<(int, int, int)> VerticalMerges
    {
        get
        {
            List<(int, int, int)> verticalMerges = [];

            // Any exception ends the scan, and the merges found so far are returned.
            try
            {
                // TrueForAll is true for an empty list, so a table with no rows returns here,
                // before ColumnCount's Max could throw.
                if (RowConfigs.TrueForAll(row => row.HasVerticalMerges is false))
                    return verticalMerges;

                //   Go through each column
                for (int colIndex = 0; colIndex < ColumnCount; colIndex++)
                {
                    var cellsInColumn = GetCellsInColumn(colIndex);

                    // Right now, the only cells that reflect a vertical merge are those with
                    //    VerticalMerge not equal to None
                    if (cellsInColumn.Exists(c => c.VerticalMerge != SimpleCellVerticalMerge.None))
                    {
                        // Go through each cell in the column, which will be ordered top to bottom
                        foreach (var cell in cellsInColumn)
                        {
                            // We can only start merges at Restart cells
                            if (cell.VerticalMerge == SimpleCellVerticalMerge.Restart)
                            {
                                // Count forwards from this cell until we reach a cell
                                //    that is NOT Continue
                                int mergesBelow = 0;
                                // Only cells in lower rows, by RelativePosition.Row, are
                                // considered; the count stops at the first cell that is not
                                // Continue.
                                var cellsBelow = cellsInColumn.Where(
                                        c => c.RelativePosition.Row > cell.RelativePosition.Row
                                    );

                                foreach (var cellBelow in cellsBelow)
                                {
                                    if (cellBelow.VerticalMerge != SimpleCellVerticalMerge.Continue)
                                    {
                                        break;
                                    }
                                    mergesBelow++;
                                }

                                // The scan uses relative rows, but the output uses
                                // AbsolutePosition, and the bottom row is inclusive. A Restart at
                                // absolute row 4 with Continue, Continue, None below gives (4, 6,
                                // col). A Restart with no Continue below still gives a single-row
                                // entry.
                                verticalMerges.Add(
                                    (cell.AbsolutePosition.Row, cell.AbsolutePosition.Row + mergesBelow, cell.AbsolutePosition.Col)
                                );
                            }
                        }
                    }
                }
            }
            catch { }
            return verticalMerges;
        }
    }
}
