namespace DrameVo.Data;

/// <summary>
/// Describes a collection of DashboardTiles which appear on a Dashboard. Also describes how
/// tiles are laid out on a dashboard in terms of a regularly spaced grid of CSS layered tables.
/// </summary>
public class Dashboard : NamedItem
{
	/// <summary>
	/// Creates the tab collection up front so a new Dashboard can take tabs without a null check.
	/// </summary>
	public Dashboard()
	{
		// The property stays nullable, so a Dashboard materialised or deserialized elsewhere may
		// still carry null. Check before enumerating.
		DashboardTabs = [];
	}

	/// <summary>
	/// The height of each tile row in pixels
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The height of each tile row in pixels")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Tile Row Height (px)", Description = "The height of each tile row in pixels.")]
	public int? TileRowHeightPx { get; set; }

	/// <summary>
	/// The number of columns in the Dashboard layout
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The number of columns in the Dashboard layout")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Column Count", Description = "The number of columns in the Dashboard layout.")]
	public int? ColumnCount { get; set; }

	/// <summary>
	/// Custom CSS applied to the Dashboard for styling purposes
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Custom CSS applied to the Dashboard for styling purposes")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Custom CSS", Description = "Custom CSS to apply to the Dashboard for styling purposes.")]
	public string Css { get; set; } = string.Empty;

	/// <summary>
	/// Foreign key reference to the Tenant that owns this Dashboard
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the Tenant that owns this Dashboard")]
	public int? TenantId { get; set; }

	/// <summary>
	/// A shared secret used to authorize unauthenticated/public access to this Dashboard (e.g. for kiosk display links)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("A shared secret used to authorize unauthenticated/public access to this Dashboard (e.g. for kiosk display links)")]
	public Guid SharedSecret { get; set; }

	/// <summary>
	/// The interval in seconds for automatically rotating between Dashboard tabs; 0 disables tab rotation
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The interval in seconds for automatically rotating between Dashboard tabs; 0 disables tab rotation")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Tab Rotation (seconds)", Description = "The interval in seconds for rotating between tabs. Set to 0 to disable tab rotation.")]
	public int TabRotationIntervalSeconds { get; set; }

	/// <summary>
	/// The index of the tab to display first when the Dashboard is loaded
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The index of the tab to display first when the Dashboard is loaded")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Start Tab", Description = "The index of the tab to display first when the Dashboard is loaded.")]
	public int StartTab { get; set; }

	/// <summary>
	/// Whether to display the tab headers on the Dashboard
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Whether to display the tab headers on the Dashboard")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Show Tabs", Description = "Whether to display the tab headers on the Dashboard.")]
	public bool ShowTabs { get; set; }

	/// <summary>
	/// Navigation for TenantId. That key is nullable, so a Dashboard may have no Tenant.
	/// </summary>
	public virtual Tenant? Tenant { get; set; }

	/// <summary>
	/// StartTab is an index into these tabs. Each tab may override TileRowHeightPx and ColumnCount,
	/// falling back to the values here when its own are null.
	/// </summary>
	public virtual ICollection<DashboardTab>? DashboardTabs { get; set; }
}
