/*
 * Persists one tenant's settings: billing identity, extra Toggl projects and clients, email
 * domain, dashboard styling, output-cleanup age, chat opt-out, suspension and batch-job limits. It
 * also holds navigation collections to everything the tenant owns. The constructor fills fifteen
 * of those collections with empty lists so new items can be added straight away. The other six are
 * marked null! and start as null on a freshly constructed Tenant, so code must not add to them
 * until they have been loaded or assigned. ToString and ToAnonymous give a short label and a
 * trimmed projection of the entity.
 */
#nullable enable
namespace DrameVo.Data;

public class Tenant : NamedItem {
	[Comment("A semi-colon separated list of additional Toggl Project names that can be shown in the ProMagic Projects page. Settable only by Super Admins")]
	[Display(Name = "Additional Projects", Description = "A semi-colon separated list of Toggl Project names. Will be shown in ProMagic's Projects page")]
	public string AdditionalProjects { get; set; } = string.Empty;

	[Comment("A semi-colon separated list of Toggl Client IDs. Projects belonging to these clients will always be shown in ProMagic's Projects page (if they match rules about requiring time entries in the past 12 months or not. Settable only by Super Admins")]
	[Display(Name = "Additional Toggl Client IDs", Description = "A semi-colon separated list of Toggl Client IDs. Useful for projects that do not match the customer code naming convention")]
	public string TogglClientIds { get; set; } = string.Empty;

	[Comment("Three-character customer identification code for billing and organization")]
	[MaxLength(3)]
	[RegularExpression("^[A-Za-z0-9]{3}$", ErrorMessage = "Customer Code must be exactly 3 letters (A-Z) or digits (0-9).")]
	public string CustomerCode { get; set; } = string.Empty;

	[Comment("Default currency code (ISO 4217) used for billing and financial operations")]
	[MaxLength(3)]
	public string DefaultCurrency { get; set; } = "USD";

	[Comment("Email domain associated with this tenant for user authentication")]
	public string EmailDomain { get; set; } = string.Empty;

	[Comment("Custom CSS styling for tenant-specific dashboard appearance")]
	[DisplayFormat(ConvertEmptyStringToNull = false)]
	public string DefaultDashboardCss { get; set; } = string.Empty;

	[Comment("Age threshold in days for cleaning up schedule output folders, default 366 days")]
	public double ScheduleOutputFolderCleanupAgeDays { get; set; } = 366;

	[Comment("Whether the interactive Merlin AI chat box is enabled for this tenant (opt-out; toasts are unaffected)")]
	public bool ChatIsEnabled { get; set; } = true;

	/// <summary>
	/// CachedValues, EventManagers, EventManagerInstances, Roles, Syncs and WebHooks are not
	/// created here and remain null until loaded or assigned.
	/// </summary>
	public Tenant() {
		AntiForgeryTokens = new List<AntiForgeryToken>();
		Certifications = new List<Certification>();
		Connections = new List<Connection>();
		DashboardTabTiles = new List<DashboardTabTile>();
		DashboardTabs = new List<DashboardTab>();
		Dashboards = new List<Dashboard>();
		FeedbackItems = new List<FeedbackItem>();
		Jobs = new List<Job>();
		MacroParameterDefaults = new List<MacroParameterDefault>();
		People = new List<Person>();
		ReportSchedules = new List<ReportSchedule>();
		Subscriptions = new List<Subscription>();
		VariableDefaults = new List<VariableDefault>();
		Widgets = new List<Widget>();
		TicketWorkflows = new List<TicketWorkflow>();
	}

	[Comment("UTC expiration date for enterprise features, null if permanent")]
	public DateTime? EnterpriseFeaturesEnabledUntilUtc { get; set; }

	[Comment("GUID identifier for Meraki DataMagic instance association and tenant surrogate key")]
	public Guid GuidId { get; set; }

	[Comment("Security token for external widget access without full authentication")]
	[MaxLength(40)]
	public string? MerakiDataMagicWidgetToken { get; set; }

	[Comment("Indicates whether tenant access is temporarily suspended")]
	public bool IsSuspended { get; set; }

	[Comment("Reason description if tenant is suspended")]
	public string? SuspensionReason { get; set; }

	[Comment("Whether to override system default for maximum concurrent batch jobs")]
	public bool OverrideMaxConcurrentBatchJobs { get; set; }

	[Comment("Maximum number of concurrent batch jobs/sync executions allowed for this tenant")]
	public int MaxConcurrentBatchJobs { get; set; }

	public virtual ICollection<AntiForgeryToken> AntiForgeryTokens { get; set; }
	/// <summary>
	/// The null! initialisers only silence nullable warnings; the collection is still null on a new
	/// instance.
	/// </summary>
	public virtual ICollection<CachedValue> CachedValues { get; set; } = null!;
	public virtual ICollection<Connection> Connections { get; set; }
	public virtual ICollection<DashboardTabTile> DashboardTabTiles { get; set; }
	public virtual ICollection<DashboardTab> DashboardTabs { get; set; }
	public virtual ICollection<Dashboard> Dashboards { get; set; }
	public virtual ICollection<EventManager> EventManagers { get; set; } = null!;
	public virtual ICollection<EventManagerInstance> EventManagerInstances { get; set; } = null!;
	public virtual ICollection<FeedbackItem> FeedbackItems { get; set; }
	public virtual ICollection<Job> Jobs { get; set; }
	public virtual ICollection<MacroParameterDefault> MacroParameterDefaults { get; set; }
	public virtual ICollection<Person> People { get; set; }
	public virtual ICollection<ReportSchedule> ReportSchedules { get; set; }
	public virtual ICollection<Role> Roles { get; set; } = null!;
	public virtual ICollection<Subscription> Subscriptions { get; set; }
	public virtual ICollection<Sync> Syncs { get; set; } = null!;
	public virtual ICollection<VariableDefault> VariableDefaults { get; set; }
	public virtual ICollection<WebHook> WebHooks { get; set; } = null!;
	public virtual ICollection<Widget> Widgets { get; set; }
	public virtual ICollection<TicketWorkflow> TicketWorkflows { get; set; }
	public virtual ICollection<Certification> Certifications { get; set; }

	/// <summary>
	/// Uses the inherited Name and Id, for example a tenant named Acme with Id 12 gives "Acme
	/// (12)".
	/// </summary>
	public override string ToString() => $"{Name} ({Id})";

	/// <summary>
	/// Projects seven fields into an anonymous object; customer code, currency, suspension, widget
	/// token, batch limits and all collections are left out.
	/// </summary>
	public object ToAnonymous() => new { Id, Name, Description, EmailDomain, DefaultDashboardCss, EnterpriseFeaturesEnabledUntilUtc, ScheduleOutputFolderCleanupAgeDays };
}
