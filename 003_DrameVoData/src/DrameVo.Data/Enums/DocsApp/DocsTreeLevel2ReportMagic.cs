using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

/// <summary>
/// Represents the level 2 items that can appear under the Report Magic docs tree node.
/// </summary>
public enum DocsTreeLevel2ReportMagic
{
    /// <summary>
    /// Explains the Report Studio section in the Report Magic menu.
    /// </summary>
    [BloggerInfo("52192963192632877", BloggerType.Page)]
    [Description("Report Studio")]
    [DocsPathSegment("ReportStudio")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Menu)]
    [TreeIcon("fa-regular fa-code")]
    MenuReportStudio,

    /// <summary>
    /// Explains the Files section in the Report Magic area.
    /// </summary>
    [BloggerInfo("4748766252809196635", BloggerType.Page)]
    [Description("Files")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Menu)]
    [TreeIcon("fa-regular fa-files")]
    Files,

    /// <summary>
    /// Explains the Schedules list and the primary actions available to admins.
    /// </summary>
    [BloggerInfo("2566346451757240357", BloggerType.Page)]
    [Description("Schedules")]
    [DocsPathSegment("Schedules")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Menu)]
    [TreeIcon("fa-regular fa-clock")]
    MenuSchedules,

    /// <summary>
    /// Explains the tenant-wide batch-job view in Report Magic.
    /// </summary>
    [BloggerInfo("9216140419970016781", BloggerType.Page)]
    [Description("Batch Jobs")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Menu)]
    [TreeIcon("fa-regular fa-table")]
    BatchJobs,

    /// <summary>
    /// Explains the tenant-wide outstanding report-job view in Report Magic.
    /// </summary>
    [BloggerInfo("", BloggerType.Page)]
    [Description("Report Jobs")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Menu)]
    [TreeIcon("fa-regular fa-table")]
    ReportJobs,

    /// <summary>
    /// Explains the tenant-wide batch-job and report-job dashboards in Report Magic.
    /// </summary>
    [BloggerInfo("", BloggerType.Page)]
    [Description("Dashboards")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Menu)]
    [TreeIcon("fa-regular fa-gauge")]
    Dashboards,

    /// <summary>
    /// Explains the user-facing Profile section in the Report Magic area.
    /// </summary>
    [BloggerInfo("7694744878588484787", BloggerType.Page)]
    [Description("Profile")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Menu)]
    [TreeIcon("fa-regular fa-user")]
    Profile,

    /// <summary>
    /// Explains the admin-only Admin section in the Report Magic area.
    /// </summary>
    [BloggerInfo("7534684332280026625", BloggerType.Page)]
    [Description("Admin")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Menu)]
    [TreeIcon("fa-regular fa-gear")]
    Admin,

    /// <summary>
    /// Explains what Report Magic is and how it differs from DocMagic.
    /// </summary>
    [BloggerInfo("3039766386600805847", BloggerType.Page)]
    [Description("About ReportMagic")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.GettingStarted)]
    [DocsLegacyPath("help/What_Is_ReportMagic")]
    [DocsLegacyPath("help/QuickStart")]
    [TreeIcon("fa-regular fa-circle-question")]
    About,

    /// <summary>
    /// Explains how to register for Report Magic or sign in if an account already exists.
    /// </summary>
    [BloggerInfo("9204560247480439100", BloggerType.Page)]
    [Description("Registering and Logging In")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.GettingStarted)]
    [DocsLegacyPath("help/Registration_And_Login")]
    [TreeIcon("fa-regular fa-link")]
    Registration,

    /// <summary>
    /// Explains how the Report Library shows shared, personal, and shortcut items.
    /// </summary>
    [BloggerInfo("1000142267684385777", BloggerType.Page)]
    [Description("Report Library")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.GettingStarted)]
    [TreeIcon("fa-regular fa-book")]
    Library,

    /// <summary>
    /// Explains how to use the top search box to find reports and summary reports.
    /// </summary>
    [BloggerInfo("4057862205598959664", BloggerType.Page)]
    [Description("Searching ReportMagic")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.GettingStarted)]
    [DocsLegacyPath("help/Search")]
    [TreeIcon("fa-regular fa-magnifying-glass")]
    Search,

    /// <summary>
    /// Explains the core workflow for creating and editing Report Magic reports.
    /// </summary>
    [BloggerInfo("5426375569648282135", BloggerType.Page)]
    [Description("Starting Out With Report Studio")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Report_Studio")]
    [TreeIcon("fa-regular fa-code")]
    ReportStudio,

    /// <summary>
    /// Explains the available basic report layouts and how they change the report inputs.
    /// </summary>
    [BloggerInfo("1139246337571721234", BloggerType.Page)]
    [Description("Creating Report Templates")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Report_Templates")]
    [TreeIcon("fa-regular fa-file-chart-column")]
    ReportTemplates,

    /// <summary>
    /// Explains RMScript as the reporting language that powers scripted reports and report functions.
    /// </summary>
    [BloggerInfo("3353299015395878840", BloggerType.Page)]
    [Description("RMScript")]
    [TreeIcon("fa-regular fa-pen-circle")]
    [DocsLegacyPath("help/RmScript")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    RmScript,

    /// <summary>
    /// Explains Macro Shorthand as a Liquid-based alternative to RMScript.
    /// </summary>
    [BloggerInfo("8294015574297382531", BloggerType.Page)]
    [Description("Macro Shorthand")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Macro_Shorthand")]
    [TreeIcon("fa-regular fa-square-code")]
    MacroShorthand,

    /// <summary>
    /// Explains parameter-filled date ranges and the available dynamic range helpers.
    /// </summary>
    [BloggerInfo("8851627478406247265", BloggerType.Page)]
    [Description("Reporting on Different Periods of Time")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Date_Range_Parameters")]
    [TreeIcon("fa-regular fa-clock")]
    DateRangeParameters,

    /// <summary>
    /// Explains how macro parameters can define defaults and required values.
    /// </summary>
    [BloggerInfo("4690839480901266043", BloggerType.Page)]
    [Description("Setting Macro Parameter Defaults")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Macro_Parameter_Defaults")]
    [TreeIcon("fa-regular fa-sliders")]
    MacroParameterDefaults,

    /// <summary>
    /// Explains input, saved, output, and private folders plus report-file macros.
    /// </summary>
    [BloggerInfo("4204919071010193041", BloggerType.Page)]
    [Description("Storing Input and Output Files")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Files_And_Folders")]
    [TreeIcon("fa-regular fa-files")]
    StoringFiles,

    /// <summary>
    /// Explains reusable text and number variables and how to load them into a report.
    /// </summary>
    [BloggerInfo("5313487520242390440", BloggerType.Page)]
    [Description("Report Variables")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Report_Variables")]
    [TreeIcon("fa-regular fa-binary")]
    ReportVariables,

    /// <summary>
    /// Explains how macro parameters appear as variable references inside text and tables.
    /// </summary>
    [BloggerInfo("4840426454503117529", BloggerType.Page)]
    [Description("Using Variable Parameters")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Variable_Parameters")]
    [TreeIcon("fa-regular fa-gear-complex-code")]
    VariableParameters,

    /// <summary>
    /// Explains the graph macros and options for graph types, series, axes, and styling.
    /// </summary>
    [BloggerInfo("6302128431874571084", BloggerType.Page)]
    [Description("Specifying How Graphs Look")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Graph_Macros")]
    [TreeIcon("fa-regular fa-chart-area")]
    GraphMacros,

    /// <summary>
    /// Provides step-by-step LogicMonitor graph examples.
    /// </summary>
    [BloggerInfo("2275501699197697170", BloggerType.Page)]
    [Description("Step-by-Step LogicMonitor Graph Examples")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/LogicMonitor_Graph_Examples")]
    [TreeIcon("fa-regular fa-chart-area")]
    LogicMonitorGraphExamples,

    /// <summary>
    /// Explains how Report Magic works with Jira data and provides step-by-step Jira graph examples.
    /// </summary>
    [BloggerInfo("6319905217189779487", BloggerType.Page)]
    [Description("Step-by-Step Jira Graph Examples")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Jira_Graph_Examples")]
    [TreeIcon("fa-regular fa-chart-area")]
    JiraGraphExamples,

    /// <summary>
    /// Explains how to format macro-driven tables and wire par1/par2/par3 break settings.
    /// </summary>
    [BloggerInfo("4619138599969197686", BloggerType.Page)]
    [Description("Specifying How Tables Look")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Table_Macros")]
    [TreeIcon("fa-regular fa-table-list")]
    TableMacros,

    /// <summary>
    /// Explains font and color customization for macros in Report Magic.
    /// </summary>
    [BloggerInfo("8843369001269767535", BloggerType.Page)]
    [Description("Changing Fonts and Colors")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Fonts_Colours")]
    [TreeIcon("fa-regular fa-palette")]
    FontsColours,

    /// <summary>
    /// Explains how Report Magic macros work inside PowerPoint templates.
    /// </summary>
    [BloggerInfo("3304238190861327961", BloggerType.Page)]
    [Description("Using Macros in PowerPoint Templates")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Powerpoint_Macros")]
    [TreeIcon("fa-regular fa-file-powerpoint")]
    PowerpointMacros,

    /// <summary>
    /// Explains which macros are blocked inside schedules and which alternatives exist.
    /// </summary>
    [BloggerInfo("4374250634981709796", BloggerType.Page)]
    [Description("Restricted Macros")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Restricted_Macros")]
    [TreeIcon("fa-regular fa-lock")]
    RestrictedMacros,

    /// <summary>
    /// Explains scheduled reports, personal schedules, and report publishing outputs.
    /// </summary>
    [BloggerInfo("2826005153565240370", BloggerType.Page)]
    [Description("Generating Reports Using Schedules")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Report_Schedules")]
    [TreeIcon("fa-regular fa-clock")]
    Schedules,

    /// <summary>
    /// Explains how schedule forms work, including form macros and form-only submissions.
    /// </summary>
    [BloggerInfo("8089330163766149940", BloggerType.Page)]
    [Description("Using HTML Forms in Schedules")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Report_Schedules_Html_Forms")]
    [TreeIcon("fa-regular fa-file-code")]
    ScheduleForms,

    /// <summary>
    /// Explains schedule logs, status values, and reconciliation timing.
    /// </summary>
    [BloggerInfo("4199211097827231752", BloggerType.Page)]
    [Description("Seeing How Reports Ran")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Report_Execution_Logs")]
    [TreeIcon("fa-regular fa-user-secret")]
    ReportExecutionLogs,

    /// <summary>
    /// Explains how to open, search, export, and print reports from the UI.
    /// </summary>
    [BloggerInfo("28006390464248921", BloggerType.Page)]
    [Description("Viewing Reports")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Viewing_Reports")]
    [TreeIcon("fa-regular fa-eye")]
    ViewingReports,

    /// <summary>
    /// Explains which macros can use cached values and how the cache is invalidated.
    /// </summary>
    [BloggerInfo("8748184632929349032", BloggerType.Page)]
    [Description("Cached Values")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Cached_Values")]
    [TreeIcon("fa-regular fa-tally")]
    CachedValues,

    /// <summary>
    /// Explains table, graph, and scalar aggregation macros such as table:gb, graph:gb, and stat:sum.
    /// </summary>
    [BloggerInfo("7258942972500852776", BloggerType.Page)]
    [Description("Using Aggregations")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/Using_Aggregations")]
    [TreeIcon("fa-regular fa-sigma")]
    Aggregations,

    /// <summary>
    /// Explains object RMScript macros, advanced report authoring, and related helpers.
    /// </summary>
    [BloggerInfo("1088452121165732170", BloggerType.Page)]
    [Description("Advanced Report Studio")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/AdvancedReportStudio")]
    [TreeIcon("fa-regular fa-code")]
    AdvancedReportStudio,

    /// <summary>
    /// Explains advanced [Object.Graph:] macro parameters, including width, height, draw:, and max:.
    /// </summary>
    [BloggerInfo("6569683730432421725", BloggerType.Page)]
    [Description("Advanced [Object.Graph:] Macro")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Reports)]
    [DocsLegacyPath("help/AdvancedObjectGraphMacro")]
    [TreeIcon("fa-regular fa-chart-column")]
    AdvancedObjectGraphMacro,

    /// <summary>
    /// Explains how to authenticate and call Report Magic REST API endpoints.
    /// </summary>
    [BloggerInfo("5369687833374429494", BloggerType.Page)]
    [Description("REST API")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Api)]
    [DocsLegacyPath("help/REST_API")]
    [TreeIcon("fa-regular fa-robot")]
    RestApi,

    /// <summary>
    /// Explains REST API endpoints for uploading and downloading files.
    /// </summary>
    [BloggerInfo("4620481516837852653", BloggerType.Page)]
    [Description("REST API - Files")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Api)]
    [DocsLegacyPath("help/REST_API_Files")]
    [TreeIcon("fa-regular fa-user-robot")]
    RestApiFiles,

    /// <summary>
    /// Explains role-based access control, including root tenants, child tenants, and trusted subnetworks.
    /// </summary>
    [BloggerInfo("5156143034239544817", BloggerType.Page)]
    [Description("Role-Based Access Control (RBAC)")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Advanced)]
    [DocsLegacyPath("help/Rbac")]
    [TreeIcon("fa-regular fa-users")]
    Rbac,

    /// <summary>
    /// Explains data storage, file locations, and Report Magic security measures.
    /// </summary>
    [BloggerInfo("5687210027538661036", BloggerType.Page)]
    [Description("Security")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Advanced)]
    [DocsLegacyPath("help/Security")]
    [TreeIcon("fa-regular fa-lock")]
    Security,

    /// <summary>
    /// Explains the forum badges awarded for Report Magic contributions.
    /// </summary>
    [BloggerInfo("5314268036831966944", BloggerType.Page)]
    [Description("Badges")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Miscellaneous)]
    [DocsLegacyPath("help/Badges")]
    [TreeIcon("fa-regular fa-medal")]
    Badges,

    /// <summary>
    /// Explains LogicMonitor certification audiences and what each certification covers.
    /// </summary>
    [BloggerInfo("280230249045616173", BloggerType.Page)]
    [Description("Certifications")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Miscellaneous)]
    [DocsLegacyPath("help/Certifications")]
    [TreeIcon("fa-regular fa-file-certificate")]
    Certifications,

    /// <summary>
    /// Collects tips and time-saving ReportMagic shortcuts that do not fit into the rest of the guide.
    /// </summary>
    [BloggerInfo("751241958042269878", BloggerType.Page)]
    [Description("Tips, Tricks and Shortcut Keys")]
    [DocsPathSegment("TipsTricks")]
    [DocsTreeLevel1<DocsTreeLevel1ReportMagic>(DocsTreeLevel1ReportMagic.Miscellaneous)]
    [DocsLegacyPath("help/Tips")]
    [TreeIcon("fa-regular fa-face-smile-wink")]
    TipsTricksShortcutKeys
}
