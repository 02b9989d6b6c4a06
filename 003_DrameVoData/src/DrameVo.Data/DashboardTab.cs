namespace DrameVo.Data;

/// <summary>
/// Describes the Dashboard tabs which reference category/subcategory
/// </summary>
public class DashboardTab : NamedItem
{
	/// <summary>
	/// Creates the tile collection up front so a new tab can take tiles without a null check.
	/// </summary>
	public DashboardTab()
	{
		// The property remains nullable, so tabs loaded or deserialized elsewhere may still have
		// null here.
		DashboardTabTiles = [];
	}

	/// <summary>
	/// Custom CSS applied to this tab for styling purposes
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Custom CSS applied to this tab for styling purposes")]
	public string Css { get; set; } = string.Empty;

	/// <summary>
	/// Override of the parent Dashboard's tile row height in pixels for this tab; null to use the Dashboard's default
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Override of the parent Dashboard's tile row height in pixels for this tab; null to use the Dashboard's default")]
	public int? TileRowHeightPx { get; set; }

	/// <summary>
	/// Override of the parent Dashboard's column count for this tab; null to use the Dashboard's default
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Override of the parent Dashboard's column count for this tab; null to use the Dashboard's default")]
	public int? ColumnCount { get; set; }

	/// <summary>
	/// Foreign key reference to the Dashboard that owns this tab
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the Dashboard that owns this tab")]
	public int DashboardId { get; set; }

	/// <summary>
	/// Foreign key reference to the Tenant that owns this tab
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the Tenant that owns this tab")]
	public int? TenantId { get; set; }

	/// <summary>
	/// Sort order used to determine the display order of this tab relative to other tabs on the same Dashboard
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Sort order used to determine the display order of this tab relative to other tabs on the same Dashboard")]
	public int ColumnIndex { get; set; }

	/// <summary>
	/// Reserved row position value for this tab, defined alongside ColumnIndex but not currently used to control tab ordering or layout
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Reserved row position value for this tab, defined alongside ColumnIndex but not currently used to control tab ordering or layout")]
	public int RowIndex { get; set; }

	/// <summary>
	/// Override of the parent Dashboard's tab rotation interval in seconds for this tab; 0 uses the Dashboard's default rotation interval
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Override of the parent Dashboard's tab rotation interval in seconds for this tab; 0 uses the Dashboard's default rotation interval")]
	public int TabRotationIntervalSecondsOverride { get; set; }

	/// <summary>
	/// Navigation for DashboardId. That key is not nullable, so every tab belongs to a Dashboard.
	/// </summary>
	public virtual Dashboard? Dashboard { get; set; }

	/// <summary>
	/// Navigation for the nullable TenantId, which is held separately from the Dashboard's own
	/// TenantId.
	/// </summary>
	public virtual Tenant? Tenant { get; set; }

	/// <summary>
	/// Tiles placed on this tab's grid by their RowIndex, ColumnIndex and span counts.
	/// </summary>
	public virtual ICollection<DashboardTabTile>? DashboardTabTiles { get; set; }
}
