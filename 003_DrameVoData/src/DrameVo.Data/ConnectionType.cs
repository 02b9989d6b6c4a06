/*
 * Enumerates the kinds of remote system a connection can target, each with a fixed integer from 0
 * to 48. Members carry metadata through attributes: a display Description, a default URL or host
 * hint, and the CanBeReadOnly, HasStatistics and ExcludeEnum markers. Attribute values exist only
 * as metadata and take effect wherever code reflects over the enum fields; a member without an
 * attribute simply lacks that entry. The file also holds HttpMethods, a set of uppercase HTTP verb
 * strings.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data;

/// <summary>
/// Explicit numbers tie each member to its integer regardless of line order, so moving lines
/// changes nothing. A new member needs an unused number, and the next free one is 49. Changing an
/// existing number changes which member that integer denotes.
/// </summary>
public enum ConnectionType
{
	[ConnectionTypeDefaultUrl("")]
	[CanBeReadOnly]
	Agent = 0,
	AutoTask = 1,
	Business = 2,
	Blogger = 3,
	Certify = 4,
	Cherwell = 5,
	[HasStatistics(true)]
	Cisco = 6,
	
	[CanBeReadOnly]
	[Description("ConnectWise Manage")]
	[ConnectionTypeDefaultUrl("https://XXXXXXXX.COMPANYNAME.com/")]
	ConnectWiseManage = 7,
	
	/// <summary>
	/// Docker and ScienceLogicEm7 are the only two members marked ExcludeEnum.
	/// </summary>
	[ExcludeEnum]
	Docker = 8,
	
	Google = 9,
	Jira = 10,
	
	[ConnectionTypeDefaultUrl("https://XXXXXXXX.logicmonitor.com/")]
	[CanBeReadOnly]
	[HasStatistics(true)]
	LogicMonitor = 11,
	
	[CanBeReadOnly]
	[ConnectionTypeDefaultUrl("https://api.meraki.com/")]
	[HasStatistics(true)]
	Meraki = 12,
	QuickBooks = 13,
	
	[ConnectionTypeDefaultUrl("https://api.vendor.example/")]
	[Description("DrameVo")]
	DrameVo = 14,
	Salesforce = 15,
	
	[Description("ScienceLogic EM7")]
	[ExcludeEnum]
	ScienceLogicEm7 = 16,
	
	[CanBeReadOnly]
	[ConnectionTypeDefaultUrl("https://your-instance.service-now.com/")]
	ServiceNow = 17,
	Slack = 18,
	
	[Description("SMTP")]
	Smtp = 19,
	
	[CanBeReadOnly]
	SolarWindsOrion = 20,
	
	[ConnectionTypeDefaultUrl("https://api.track.toggl.com/api/v9")]
	Toggl = 21,
	Twilio = 22,
	Zendesk = 23,
	
	[Description("Cisco DNA Center")]
	CiscoDnaCenter = 24,
	
	[Description("Microsoft Dataverse")]
	[ConnectionTypeDefaultUrl("https://XXXXXXXX.crmX.dynamics.com")]
	MicrosoftDataverse = 25,
	
	[CanBeReadOnly]
	[Description("SFTP")]
	[ConnectionTypeDefaultUrl("sftp.yourcompany.com")]
	Sftp = 26,
	
	[CanBeReadOnly]
	[Description("Microsoft SharePoint")]
	[ConnectionTypeDefaultUrl("https://yourcompany.sharepoint.com")]
	SharePoint = 27,
	
	[ConnectionTypeDefaultUrl("database_hostname")]
	[CanBeReadOnly]
	Database = 28,
	ZohoDesk = 29,
	
	[ConnectionTypeDefaultUrl("Tenant ID goes here")]
	[Description("Microsoft Graph")]
	MicrosoftGraph = 30,
	
	[ConnectionTypeDefaultUrl("https://optional-authentication-url/")]
	[CanBeReadOnly]
	Web = 31,
	
	[ConnectionTypeDefaultUrl("https://openai.com/")]
	OpenAi = 32,
	
	[ConnectionTypeDefaultUrl("https://api.hubapi.com")]
	HubSpot = 33,
	
	[ConnectionTypeDefaultUrl("https://chapi.cloudhealthtech.com/")]
	CloudHealth = 34,
	
	[Description("Microsoft Azure")]
	MicrosoftAzure = 35,
	
	[ConnectionTypeDefaultUrl("https://reportingapi.highlighter.net")]
	[HasStatistics(true)]
	Highlight = 36,
	
	[CanBeReadOnly]
	[Description("Git / GitHub")]
	[ConnectionTypeDefaultUrl("https://github.com/myrepo")]
	[HasStatistics(true)]
	Git = 37,
	
	/// <summary>
	/// Imap is the only member that passes false to HasStatistics; the others either pass true or
	/// omit the attribute.
	/// </summary>
	[Description("IMAP Email Server")]
	[ConnectionTypeDefaultUrl("imaps://imap.example.com:993")]
	[HasStatistics(false)]
	Imap = 38,

	[Description("DropBox Sign")]
	DropBoxSign = 39,

	[Description("SolarWinds Service Desk")]
	[CanBeReadOnly]
	[ConnectionTypeDefaultUrl("https://XXXXXXXX.samanage.com/")]
	SolarWindsServiceDesk = 40,
	
	[CanBeReadOnly]
	[Description("Halo PSA")]
	[ConnectionTypeDefaultUrl("https://XXXXXXXX.halopsa.com/")]
	HaloPsa = 41,

	[ConnectionTypeDefaultUrl("https://xxxxxxxxxxx.eu-central-1.omni.siderolabs.io/")]
	[CanBeReadOnly]
	[HasStatistics(true)]
	[Description("SideroLabs Omni")]
	SideroLabsOmni = 42,

	[ConnectionTypeDefaultUrl("https://app.codacy.com")]
	[CanBeReadOnly]
	[Description("Codacy")]
	Codacy = 43,

	[ConnectionTypeDefaultUrl("https://ACCOUNTNAME.blob.core.windows.net")]
	[CanBeReadOnly]
	[Description("Azure Blob Storage")]
	AzureBlobStorage = 44,

	[ConnectionTypeDefaultUrl("https://your-cluster:6443")]
	[CanBeReadOnly]
	[Description("Kubernetes")]
	[HasStatistics(true)]
	Kubernetes = 45,

	[ConnectionTypeDefaultUrl("https://www.example.com")]
	[CanBeReadOnly]
	[Description("WordPress")]
	[HasStatistics(true)]
	WordPress = 46,

	/// <summary>
	/// AlertOps carries no attributes, so it has no Description, default URL or flags.
	/// </summary>
	AlertOps = 47,

	[Description("ConnectWise Automate")]
	ConnectWiseAutomate = 48,
}

/// <summary>
/// Holds HTTP method names as string constants, for places where a verb is passed as text.
/// </summary>
public static class HttpMethods
{
	/// <summary>
	/// Being const, these strings are copied into each calling assembly at compile time, so
	/// changing one means rebuilding the code that uses it.
	/// </summary>
	public const string Get = "GET";
	public const string Delete = "DELETE";
	public const string Patch = "PATCH";
	public const string Post = "POST";
	public const string Put = "PUT";
}
