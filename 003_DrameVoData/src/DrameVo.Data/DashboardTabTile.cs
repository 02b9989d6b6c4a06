namespace DrameVo.Data;

/// <summary>
/// Describes a tile as it appears on a Dashboard
/// </summary>
public class DashboardTabTile : NamedItem
{
	/// <summary>
	/// Zero-based row position of this tile within its Dashboard tab's grid layout
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Zero-based row position of this tile within its Dashboard tab's grid layout")]
	public int RowIndex { get; set; }

	/// <summary>
	/// Number of grid rows this tile spans vertically
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Number of grid rows this tile spans vertically")]
	public int RowSpanCount { get; set; }

	/// <summary>
	/// Zero-based column position of this tile within its Dashboard tab's grid layout
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Zero-based column position of this tile within its Dashboard tab's grid layout")]
	public int ColumnIndex { get; set; }

	/// <summary>
	/// Number of grid columns this tile spans horizontally
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Number of grid columns this tile spans horizontally")]
	public int ColumnSpanCount { get; set; }

	/// <summary>
	/// Custom CSS applied to this tile for styling purposes
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Custom CSS applied to this tile for styling purposes")]
	public string Css { get; set; } = string.Empty;

	/// <summary>
	/// Raw HTML or URL content rendered by this tile when it does not reference a Widget
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Raw HTML or URL content rendered by this tile when it does not reference a Widget")]
	public string Content { get; set; } = string.Empty;

	/// <summary>
	/// Foreign key reference to the DashboardTab that owns this tile
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the DashboardTab that owns this tile")]
	public int DashboardTabId { get; set; }

	/// <summary>
	/// Optional foreign key reference to the Widget rendered by this tile
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Optional foreign key reference to the Widget rendered by this tile")]
	public int? WidgetId { get; set; }

	/// <summary>
	/// Foreign key reference to the Tenant that owns this tile
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the Tenant that owns this tile")]
	public int? TenantId { get; set; }

	/// <summary>
	/// The kind of content rendered by this tile (e.g. Html, Url, Clock)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The kind of content rendered by this tile (e.g. Html, Url, Clock)")]
	public TileType Type { get; set; }

	/// <summary>
	/// Navigation for DashboardTabId. That key is not nullable, so every tile belongs to a tab.
	/// </summary>
	public virtual DashboardTab? DashboardTab { get; set; }

	/// <summary>
	/// Optional. When WidgetId is null the tile renders Content according to Type instead of a
	/// Widget.
	/// </summary>
	public virtual Widget? Widget { get; set; }

	/// <summary>
	/// Navigation for the nullable TenantId, stored on the tile as well as on its tab.
	/// </summary>
	public virtual Tenant? Tenant { get; set; }
}
