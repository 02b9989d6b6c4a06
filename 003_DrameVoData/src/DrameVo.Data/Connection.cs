using System.Text.Json.Serialization;
using DrameVo.Data.Attributes;

namespace DrameVo.Data;

/// <summary>
/// An instance of a Connection or Endpoint.
/// </summary>
public class Connection : NamedItem
{
	/// <summary>
	/// Sentinel password value meaning that the stored password is not to be changed.
	/// </summary>
	public static readonly string NoChangePassword = "NOCHANGE";

	/// <summary>
	/// Username for authentication with the external system
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Username for authentication with the external system")]
	[System.ComponentModel.DataAnnotations.Display(Name = "User Name", Description = "The user name")]
	public string? UserName { get; set; }

	/// <summary>
	/// Password for authentication, redacted from audit logs
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Password for authentication, redacted from audit logs")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Password", Description = "The password")]
	[NotSupportedByMacros]
	[RedactAuditing]
	public string? Password { get; set; }

	/// <summary>
	/// URL endpoint for establishing connection to external system
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("URL endpoint for establishing connection to external system")]
	[System.ComponentModel.DataAnnotations.Display(Name = "URL", Description = "The URL used to connect")]
	public string Url { get; set; } = string.Empty;

	/// <summary>
	/// JSON configuration object with connection-specific settings
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("JSON configuration object with connection-specific settings")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Additional Configuration", Description = "Additional details on a per-Connection basis")]
	public string? Configuration { get; set; }

	/// <summary>
	/// Discriminator field for connection type inheritance
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Discriminator field for connection type inheritance")]
	public string Discriminator { get; set; } = string.Empty;

	/// <summary>
	/// Foreign key reference to the tenant that owns this connection
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the tenant that owns this connection")]
	public int TenantId { get; set; }

	/// <summary>
	/// The encryption initialization vector (IV) used to encrypt/decrypt Password; both must be present to recover the clear-text password
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The encryption initialization vector (IV) used to encrypt/decrypt Password; both must be present to recover the clear-text password")]
	[NotSupportedByMacros]
	[RedactAuditing]
	public string? PasswordVector { get; set; }

	/// <summary>
	/// The SignalR connection ID of the client currently subscribed to real-time updates for this Connection
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The SignalR connection ID of the client currently subscribed to real-time updates for this Connection")]
	[NotSupportedByMacros]
	public string? SignalRConnectionId { get; set; }

	/// <summary>
	/// The current status of Datamart data collection for this Connection (e.g. Enabled, Disabled, Error)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The current status of Datamart data collection for this Connection (e.g. Enabled, Disabled, Error)")]
	public DataCollectionStatus DatamartCollectionStatus { get; set; }

	/// <summary>
	/// Path to the Datamart configuration file used to control what data is collected for this Connection
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Path to the Datamart configuration file used to control what data is collected for this Connection")]
	public string DatamartConfigFile { get; set; } = string.Empty;

	/// <summary>
	/// The maximum age in months of time-series data retained in the Datamart for this Connection
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The maximum age in months of time-series data retained in the Datamart for this Connection")]
	public int DatamartTimeSeriesDataMaxAgeMonths { get; set; }

	/// <summary>
	/// The maximum age in days of event data retained in the Datamart for this Connection
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The maximum age in days of event data retained in the Datamart for this Connection")]
	public int DatamartEventMaxAgeDays { get; set; }

	/// <summary>
	/// The current status of the backup-to-Git process for this Connection (e.g. Enabled, Disabled, Error)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The current status of the backup-to-Git process for this Connection (e.g. Enabled, Disabled, Error)")]
	public DataCollectionStatus BackupCollectionStatus { get; set; }

	/// <summary>
	/// Local file system path used when writing backup files for this Connection
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Local file system path used when writing backup files for this Connection")]
	public string BackupFilePath { get; set; } = string.Empty;

	/// <summary>
	/// URL of the Git repository backups for this Connection are pushed to
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("URL of the Git repository backups for this Connection are pushed to")]
	public string BackupGitRepository { get; set; } = string.Empty;

	/// <summary>
	/// Username used to authenticate with the backup Git repository
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Username used to authenticate with the backup Git repository")]
	public string BackupGitUsername { get; set; } = string.Empty;

	/// <summary>
	/// Email address used as the committer identity when pushing backups to the Git repository
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Email address used as the committer identity when pushing backups to the Git repository")]
	public string BackupGitEmail { get; set; } = string.Empty;

	/// <summary>
	/// Encrypted personal access token used to authenticate with the backup Git repository
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Encrypted personal access token used to authenticate with the backup Git repository")]
	[NotSupportedByMacros]
	public string BackupGitPersonalAccessTokenEncrypted { get; set; } = string.Empty;

	/// <summary>
	/// Whether the Connection is locked so that only Super/Uber Admins can modify it (RM-16448)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Whether the Connection is locked so that only Super/Uber Admins can modify it (RM-16448)")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Locked", Description = "Set this to lock the Connection so that only Super / Uber Admins can modify it")]
	public bool SuperAdminLock { get; set; }

	/// <summary>
	/// Whether the Connection is read-only and so cannot be used to make changes to the external system
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Whether the Connection is read-only and so cannot be used to make changes to the external system")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Read Only", Description = "Whether the Connection is read-only")]
	public bool ReadOnly { get; set; } = true;

	/// <summary>
	/// Whether the Connection can be used by ReportMagic (RM-15470 application permissions)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Whether the Connection can be used by ReportMagic (RM-15470 application permissions)")]
	[System.ComponentModel.DataAnnotations.Display(Name = "ReportMagic Access", Description = "Whether the Connection can be used by ReportMagic")]
	public bool ReportMagicHasAccess { get; set; } = true;

	/// <summary>
	/// Whether the Connection can be used by AlertMagic (RM-15470 application permissions)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Whether the Connection can be used by AlertMagic (RM-15470 application permissions)")]
	[System.ComponentModel.DataAnnotations.Display(Name = "AlertMagic Access", Description = "Whether the Connection can be used by AlertMagic")]
	public bool AlertMagicHasAccess { get; set; } = true;

	/// <summary>
	/// Whether the Connection can be used by ConnectMagic (RM-15470 application permissions)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Whether the Connection can be used by ConnectMagic (RM-15470 application permissions)")]
	[System.ComponentModel.DataAnnotations.Display(Name = "ConnectMagic Access", Description = "Whether the Connection can be used by ConnectMagic")]
	public bool ConnectMagicHasAccess { get; set; } = true;

	/// <summary>
	/// Whether the Connection can be used by DataMagic (RM-15470 application permissions)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Whether the Connection can be used by DataMagic (RM-15470 application permissions)")]
	[System.ComponentModel.DataAnnotations.Display(Name = "DataMagic Access", Description = "Whether the Connection can be used by DataMagic")]
	public bool DataMagicHasAccess { get; set; } = true;

	/// <summary>
	/// Navigation to the owning Tenant, paired with TenantId.
	/// </summary>
	[NotSupportedByMacros]
	public virtual Tenant? Tenant { get; set; }

	/// <summary>
	/// Starts as an empty collection, so notifications can be added to a new Connection without a
	/// null check.
	/// </summary>
	[NotSupportedByMacros]
	public virtual ICollection<Notification> Notifications { get; set; } = [];

	/// <summary>
	/// Has the same element type as SyncConnectedTicketProjects but is a separate navigation. Keep
	/// the two apart when adding or moving projects.
	/// </summary>
	[NotSupportedByMacros]
	public virtual ICollection<TicketProject> TicketProjects { get; set; } = [];

	/// <summary>
	/// A second TicketProject collection, separate from TicketProjects.
	/// </summary>
	[NotSupportedByMacros]
	public virtual ICollection<TicketProject> SyncConnectedTicketProjects { get; set; } = [];

	/// <summary>
	/// Nullable and not initialised, unlike the collections above. Null here means nothing was
	/// assigned or loaded, so check before enumerating.
	/// </summary>
	[NotSupportedByMacros]
	public virtual ICollection<SyncConnectedSystem>? SyncConnectedSystems { get; set; }

	/// <summary>
	/// Nullable and not initialised. Check for null before enumerating backups.
	/// </summary>
	[NotSupportedByMacros]
	public virtual ICollection<DataMagicSync>? Backups { get; set; }

	/// <summary>
	/// JSON blob of statistics about this Connection, collected periodically by the Scheduler (see MS-20260)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("JSON blob of statistics about this Connection, collected periodically by the Scheduler (see MS-20260)")]
	public string ConnectionStatsJson { get; set; } = string.Empty;

	/// <summary>
	/// Derived from Discriminator on every read. It is not mapped to a column and not serialized to
	/// JSON, so changing the type means changing Discriminator.
	/// </summary>
	[System.ComponentModel.DataAnnotations.Schema.NotMapped]
	[NotSupportedByMacros]
	[JsonIgnore]
	public ConnectionType ConnectionType
	{
		get
		{
			// A null or empty Discriminator does not fail. It falls back to LogicMonitor.
			if (string.IsNullOrEmpty(Discriminator))
			{
				return ConnectionType.LogicMonitor;
			}

			// Every "Connection" is removed (case-sensitive), then the rest is parsed ignoring
			// case. For example, "LogicMonitorConnection" becomes "LogicMonitor". A numeric string
			// such as "5" also parses, even when 5 is not a defined member.
			if (Enum.TryParse(Discriminator.Replace("Connection", string.Empty, StringComparison.Ordinal), ignoreCase: true, out ConnectionType connectionType))
			{
				return connectionType;
			}

			// Any other value throws, so merely reading ConnectionType can fail for a row with an
			// unknown discriminator. The message includes the Id to find that row.
			throw new FormatException($"Invalid Connection type {Discriminator} with Id {Id}");
		}
	}

	/// <summary>
	/// The last known status of the remote system reported by this Connection, collected by the Scheduler as a queryable column rather than JSON (see MS-20984)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The last known status of the remote system reported by this Connection, collected by the Scheduler as a queryable column rather than JSON (see MS-20984)")]
	public ConnectionStatus RemoteSystemStatus { get; set; }

	/// <summary>
	/// The version of the remote system reported by this Connection, collected by the Scheduler as a queryable column rather than JSON (see MS-20984)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The version of the remote system reported by this Connection, collected by the Scheduler as a queryable column rather than JSON (see MS-20984)")]
	public string RemoteSystemVersion { get; set; } = string.Empty;

	/// <summary>
	/// The Date Time (UTC) when the Connection credentials will expire. Null if never
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The Date Time (UTC) when the Connection credentials will expire. Null if never")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Credentials Expiry", Description = "An optional date (UTC) when the Connection credentials will expire")]
	public System.DateTime? CredentialsExpiryDateTimeUtc { get; set; }

	/// <summary>
	/// Whether Renvera Data manages this Connection, enabling monitoring by JALNEBEX (see MS-24258)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Whether Renvera Data manages this Connection, enabling monitoring by JALNEBEX (see MS-24258)")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Managed", Description = "Whether Renvera Data manages this Connection")]
	public bool IsManaged { get; set; }
}

/// <summary>
/// Used to provide information about which connections are available for each library type
/// </summary>
public class ConnectionNamesAvailableForLibrary
{
	/// <summary>
	/// The List of available connections
	/// </summary>
	public List<ReportLibraryConnection> Connections { get; set; } = [];
}

/// <summary>
/// One entry in ConnectionNamesAvailableForLibrary.Connections.
/// </summary>
public class ReportLibraryConnection
{
	public string Name { get; set; } = string.Empty;

	/// <summary>
	/// Set independently of Discriminator. Keep the two in agreement when filling this entry.
	/// </summary>
	public ConnectionType ConnectionType { get; set; }

	public string Discriminator { get; set; } = string.Empty;

	public bool IsDefault { get; set; }
}
