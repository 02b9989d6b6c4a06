using System.Drawing;

namespace DrameVo.Data;

public class TableWorksheetOptions
{
    public readonly static string DefaultCellName = "A1";
    public List<string> ColumnsToKeep { get; set; } = [];
    public List<string> ColumnsToRemove { get; set; } = [];
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// The comparison ignores case, so "a1" also counts as the default first cell.
    /// </summary>
    public bool HasDefaultFirstCell => string.Equals(FirstCellName, DefaultCellName, StringComparison.OrdinalIgnoreCase);
    public string EmptyTableText { get; set; } = string.Empty;
    public int ImageScalePercent { get; set; } = 100;
    public string FirstCellName { get; set; } = DefaultCellName;
    public bool HideGridlines { get; set; }
    /// <summary>
    /// Derived from HideGridlines, so only HideGridlines needs to be set.
    /// </summary>
    public bool ShowGridlines => !HideGridlines;
    public bool SaveAsExcelTable { get; set; } = true;
    /// <summary>If true and files are being saved as macro-enable, 
    /// the sheet's active cell will be set to its first cell.</summary>
    public bool MacroSetDefaultFirstCell { get; set; }
    public string TableName { get; set; } = string.Empty;
    public Color? TabColor { get; set; }
}
