/*
 * Lists the areas an issue can be filed against, numbered 0 to 36. Each member carries a
 * Description with its display name and a ComponentKeywords list of lowercase words and phrases
 * tied to that area. Both are attribute metadata, so they matter only where code reads them by
 * reflection.
 */
using System.ComponentModel;

namespace DrameVo.Data;

/// <summary>
/// Values are explicit and contiguous, so a new area takes 37. Renumbering a member changes which
/// area an existing integer denotes.
/// </summary>
public enum JiraComponent
{
	/// <summary>
	/// Several keywords here contain others: "admin" also appears inside "superadmin", "uberadmin"
	/// and "administration".
	/// </summary>
	[Description("Admin")]
	[ComponentKeywords("admin", "superadmin", "uberadmin", "administration")]
	Admin = 0,

	[Description("AlertMagic AMS Manager")]
	[ComponentKeywords("ams", "ams manager", "alert manager")]
	AlertMagicAmsManager = 1,

	[Description("AlertMagic Azure")]
	[ComponentKeywords("alertmagic azure", "azure alert", "azure monitor")]
	AlertMagicAzure = 2,

	[Description("AlertMagic UI")]
	[ComponentKeywords("alertmagic", "alert magic", "alerts", "alerting")]
	AlertMagicUi = 3,

	[Description("API Client (nuget)")]
	[ComponentKeywords("nuget", "api client", "dramevo.api", "client library")]
	ApiClient = 4,

	[Description("Blazor Components")]
	[ComponentKeywords("blazor", "razor", "component", "ui component")]
	BlazorComponents = 5,

	[Description("Build")]
	[ComponentKeywords("build", "ci", "cicd", "pipeline", "github actions", "dockerfile")]
	Build = 6,

	[Description("CaseMagic")]
	[ComponentKeywords("casemagic", "case magic", "cases", "ticketing")]
	CaseMagic = 7,

	[Description("Connections")]
	[ComponentKeywords("connection", "connections", "remote system", "integration")]
	Connections = 8,

	[Description("ConnectMagic")]
	[ComponentKeywords("connectmagic", "connect magic", "sync", "synchronization")]
	ConnectMagic = 9,

	[Description("Dashboards")]
	[ComponentKeywords("dashboard", "dashboards", "home page", "widgets")]
	Dashboards = 10,

	[Description("Database")]
	[ComponentKeywords("database", "db", "sql", "entity framework", "ef core", "migration")]
	Database = 11,

	[Description("DataMagic - LogicMonitor")]
	[ComponentKeywords("datamagic logicmonitor", "lm datamagic", "logicmonitor data")]
	DataMagicLogicMonitor = 12,

	[Description("DataMagic - Meraki")]
	[ComponentKeywords("datamagic meraki", "meraki data", "cisco meraki")]
	DataMagicMeraki = 13,

	[Description("DocMagic")]
	[ComponentKeywords("docmagic", "doc magic", "document", "documentation generation")]
	DocMagic = 14,

	[Description("Docs")]
	[ComponentKeywords("docs", "help", "documentation", "user guide", "manual")]
	Docs = 15,

	[Description("Feedback")]
	[ComponentKeywords("feedback", "suggestion", "feature request", "bug report")]
	Feedback = 16,

	[Description("Files")]
	[ComponentKeywords("file", "files", "upload", "download", "storage", "blob")]
	Files = 17,

	[Description("Home")]
	[ComponentKeywords("home", "landing page", "start page")]
	Home = 18,

	[Description("Infrastructure")]
	[ComponentKeywords("infrastructure", "infra", "kubernetes", "k8s", "docker", "deployment")]
	Infrastructure = 19,

	/// <summary>
	/// The bare "api" here is also contained in ApiClient's "api client". Likewise, DocMagic's
	/// "document" is contained in Docs' "documentation".
	/// </summary>
	[Description("DrameVo API")]
	[ComponentKeywords("api", "odata", "rest", "endpoint", "controller")]
	DrameVoApi = 20,

	[Description("DrameVo.Cli")]
	[ComponentKeywords("cli", "command line", "terminal", "console", "dramevo.cli")]
	DrameVoCli = 21,

	[Description("MonitorMagic")]
	[ComponentKeywords("monitormagic", "monitor magic", "monitoring", "snmp")]
	MonitorMagic = 22,

	[Description("NCalc101")]
	[ComponentKeywords("ncalc", "ncalc101", "expression", "formula", "calculation")]
	NCalc101 = 23,

	[Description("Notifications")]
	[ComponentKeywords("notification", "notifications", "email", "signalr", "realtime")]
	Notifications = 24,

	[Description("OPS Dashboard")]
	[ComponentKeywords("ops", "opsdashboard", "ops dashboard", "operations dashboard")]
	OpsDashboard = 25,

	[Description("Performance")]
	[ComponentKeywords("performance", "slow", "speed", "optimization", "memory", "cpu")]
	Performance = 26,

	[Description("ProMagic")]
	[ComponentKeywords("promagic", "pro magic", "professional services")]
	ProMagic = 27,

	[Description("QA Dashboard")]
	[ComponentKeywords("qa", "qadashboard", "qa dashboard", "quality", "testing")]
	QaDashboard = 28,

	[Description("RBAC")]
	[ComponentKeywords("rbac", "role", "permission", "access control", "authorization")]
	Rbac = 29,

	[Description("ReportMagic")]
	[ComponentKeywords("reportmagic", "report magic", "report", "reporting", "/reports")]
	ReportMagic = 30,

	/// <summary>
	/// Some keywords are fragments with punctuation rather than whole words: "lm.", "data." and
	/// "web.query" here, and "/reports" under ReportMagic.
	/// </summary>
	[Description("ReportMagic Macros")]
	[ComponentKeywords("macro", "macros", "web.query", "lm.", "data.")]
	ReportMagicMacros = 31,

	[Description("Scheduler")]
	[ComponentKeywords("scheduler", "schedule", "cron", "job", "background task")]
	Scheduler = 32,

	[Description("UI Framework")]
	[ComponentKeywords("ui framework", "msf", "dramevo framework", "shared ui")]
	UiFramework = 33,

	/// <summary>
	/// Keywords are not unique across members: "testing" is listed under both QaDashboard and
	/// UnitTests. One piece of text can therefore match more than one member's list.
	/// </summary>
	[Description("Unit tests")]
	[ComponentKeywords("test", "unit test", "xunit", "testing", "coverage")]
	UnitTests = 34,

	[Description("User management")]
	[ComponentKeywords("user", "users", "tenant", "tenants", "person", "login", "authentication")]
	UserManagement = 35,

	[Description("Workers")]
	[ComponentKeywords("worker", "workers", "background service", "hosted service")]
	Workers = 36
}
