/*
 * Lists the help topics as an int-backed enum whose members keep their metadata in attributes
 * rather than in code. The attributes are a Description title from System.ComponentModel, a
 * BloggerInfo identifier string with a BloggerType of Page or Post, a ReportMagicHelpCategory
 * grouping, an optional TreeIcon class string and, on one member, a DeprecatedHelpTopic flag.
 * Every member has an explicit value, running from 0 to 91 without gaps, and members of the same
 * category sit next to each other in declaration order. Many members carry only some of these
 * attributes, so whatever reads any one of them finds it missing on some members.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data;

/// <summary>
/// Member names and display titles are separate data. ToString on What_Is_ReportMagic returns that
/// identifier with its underscores, while its Description holds "What is ReportMagic", so renaming
/// a member leaves its title unchanged and the reverse. Because every value is explicit, reordering
/// declarations keeps each number. Changing a number changes which member a cast from int produces;
/// for example, (DrameVoHelpTopic)35 is RmScript.
/// </summary>
public enum DrameVoHelpTopic
{
    /// <summary>
    /// None is 0, so default(DrameVoHelpTopic) and any unassigned field of this type hold it. It
    /// has a Description but no BloggerInfo, category or icon, unlike every member from 1 to 69.
    /// </summary>
    [Description("None")] None = 0,
    /// <summary>
    /// The four GettingStarted topics, values 1 to 4, open the list. Icon strings take the form of
    /// a style class followed by an icon class, here "fa-regular" then "fa-rocket-launch".
    /// </summary>
    [BloggerInfo("6433398047626161590", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.GettingStarted)]
    [Description("Quick Start Tutorials")]
    [TreeIcon("fa-regular fa-rocket-launch")]
    QuickStart = 1,

    [BloggerInfo("3039766386600805847", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.GettingStarted)]
    [Description("What is ReportMagic")]
    [TreeIcon("fa-regular fa-circle-question")]
    What_Is_ReportMagic = 2,

    /// <summary>
    /// Registration_And_Login is the only GettingStarted topic without a TreeIcon attribute.
    /// </summary>
    [BloggerInfo("9204560247480439100", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.GettingStarted)]
    [Description("Registering and Logging In")]
    Registration_And_Login = 3,

    /// <summary>
    /// Search, value 4, closes the GettingStarted block; value 5 begins ConnectionsAndAgents.
    /// </summary>
    [BloggerInfo("4057862205598959664", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.GettingStarted)]
    [Description("Searching ReportMagic")]
    [TreeIcon("fa-regular fa-magnifying-glass")]
    Search = 4,

    /// <summary>
    /// ConnectionsAndAgents spans values 5 to 32, which is 28 members. TreeIcon is written first
    /// here and after BloggerInfo elsewhere, which makes no difference because C# attaches
    /// attributes whatever order they are written in. Every member of this block uses "fa-regular
    /// fa-plug" except Connecting_Git.
    /// </summary>
    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("2440427113868394658", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Connecting To External Systems")]
    Connections = 5,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("6710104469763340161", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Connection Role Security")]
    Connection_Role_Security = 6,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("5449558292867936772", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Connecting to LogicMonitor")]
    Connecting_LogicMonitor = 7,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("4073773768684708323", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("LogicMonitor DataMagic configuration")]
    LogicMonitor_DataMagic_Configuration = 8,

    /// <summary>
    /// Agents (9) and the later Agent (61) are different members with different values, categories
    /// and BloggerInfo identifiers. Agents is in ConnectionsAndAgents and Agent is in Advanced, so
    /// picking one by a name search needs the exact identifier.
    /// </summary>
    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("7655554382526554661", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Connecting To In-House Systems (Agents)")]
    Agents = 9,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("5217116889305025480", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("AutoTask Connections")]
    Connecting_AutoTask = 10,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("5217178740601385565", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Certify Connections")]
    Connecting_Certify = 11,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("423655971937567291", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Cherwell Connections")]
    Connecting_Cherwell = 12,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("8169187291856417271", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Cisco Connections")]
    Connecting_Cisco = 13,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("895239582897711001", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("CloudHealth Connections")]
    Connecting_CloudHealth = 14,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("7036389243749594683", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("ConnectWise Manage Connections")]
    Connecting_ConnectWiseManage = 15,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("1289302474616547481", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Connecting to Databases")]
    Connecting_Database = 16,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("3013416593989331564", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Jira Connections")]
    Connecting_Jira = 17,

    /// <summary>
    /// Connecting_Git is the one connection topic whose icon uses the "fa-brands" style with
    /// "fa-github" instead of the shared plug icon.
    /// </summary>
    [TreeIcon("fa-brands fa-github")]
    [BloggerInfo("4167270185118459834", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Git / GitHub Connections")]
    Connecting_Git = 18,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("5253496204071414140", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Highlight Connections")]
    Connecting_Highlight = 19,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("3815739157182557700", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("HubSpot Connections")]
    Connecting_HubSpot = 20,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("843899588811084576", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("IMAP Connections")]
    Connecting_Imap = 21,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("3248670074942921872", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Meraki Connections")]
    Connecting_Meraki = 22,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("3289627567709584065", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Microsoft Azure Connections")]
    Connecting_Azure = 23,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("5015746750708281450", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Microsoft Dataverse Connections")]
    Connecting_Dataverse = 24,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("3532196655618645037", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("DrameVo API Connections")]
    Connecting_DrameVo = 25,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("3029405858994856169", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Salesforce Connections")]
    Connecting_Salesforce = 26,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("5906637367210576088", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("ServiceNow Connections")]
    Connecting_ServiceNow = 27,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("7957914904156765410", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("SharePoint Connections")]
    Connecting_SharePoint = 28,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("5665550405111809747", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("SFTP Connections")]
    Connecting_Sftp = 29,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("9220869632150343495", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("SMTP Connections")]
    Connecting_Smtp = 30,

    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("1985114406932384997", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Toggl Connections")]
    Connecting_Toggl = 31,

    /// <summary>
    /// Connecting_Web, value 32, is the last ConnectionsAndAgents member; value 33 starts
    /// WritingReports.
    /// </summary>
    [TreeIcon("fa-regular fa-plug")]
    [BloggerInfo("3560536063991458587", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ConnectionsAndAgents)]
    [Description("Web Connections")]
    Connecting_Web = 32,

    /// <summary>
    /// WritingReports spans values 33 to 57, which is 25 members. Only Macros (48) and
    /// AdvancedObjectGraphMacro (57) in this block carry a TreeIcon.
    /// </summary>
    [BloggerInfo("5426375569648282135", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Starting Out With Report Studio")]
    Report_Studio = 33,

    [BloggerInfo("1139246337571721234", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Creating Report Templates")]
    Report_Templates = 34,

    /// <summary>
    /// The title "RMScript" and the member name RmScript differ in case. Enum.Parse is
    /// case-sensitive by default, so parsing the title text as a member name fails unless
    /// ignoreCase is passed as true.
    /// </summary>
    [BloggerInfo("3353299015395878840", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("RMScript")]
    RmScript = 35,

    [BloggerInfo("8294015574297382531", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Macro Shorthand")]
    Macro_Shorthand = 36,

    /// <summary>
    /// The title "Reporting On Different Periods Of Time" shares no words with the identifier
    /// Date_Range_Parameters, so matching titles against member names cannot find this topic.
    /// </summary>
    [BloggerInfo("8851627478406247265", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Reporting On Different Periods Of Time")]
    Date_Range_Parameters = 37,

    [BloggerInfo("4690839480901266043", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Setting Macro Parameter Defaults")]
    Macro_Parameter_Defaults = 38,

    [BloggerInfo("4204919071010193041", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Storing Your Files")]
    Files_And_Folders = 39,

    [BloggerInfo("5313487520242390440", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Report Variables")]
    Report_Variables = 40,

    [BloggerInfo("4840426454503117529", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Using Variable Parameters")]
    Variable_Parameters = 41,

    [BloggerInfo("6302128431874571084", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Specifying How Graphs Look")]
    Graph_Macros = 42,

    [BloggerInfo("2275501699197697170", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Step by Step LogicMonitor Graph Examples")]
    LogicMonitor_Graph_Examples = 43,

    [BloggerInfo("6319905217189779487", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Step by Step Jira Graph Examples")]
    Jira_Graph_Examples = 44,

    [BloggerInfo("4619138599969197686", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Specifying How Tables Look")]
    Table_Macros = 45,

    [BloggerInfo("8843369001269767535", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Changing Fonts and Colors")]
    Fonts_Colours = 46,

    [BloggerInfo("3304238190861327961", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Using Macros in PowerPoint Templates")]
    Powerpoint_Macros = 47,

    /// <summary>
    /// Macros is one of only two WritingReports members with an icon, here "fa-regular
    /// fa-square-code".
    /// </summary>
    [TreeIcon("fa-regular fa-square-code")]
    [BloggerInfo("4590005363901444421", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("All The Available Macros")]
    Macros = 48,

    [BloggerInfo("4374250634981709796", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Restricted Macros")]
    Restricted_Macros = 49,

    [BloggerInfo("2826005153565240370", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Generating Reports Using Schedules")]
    Report_Schedules = 50,

    [BloggerInfo("8089330163766149940", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Using HTML Forms in Schedules")]
    Report_Schedules_Html_Forms = 51,

    [BloggerInfo("4199211097827231752", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("How Did It Run")]
    Report_Execution_Logs = 52,

    [BloggerInfo("28006390464248921", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Viewing Reports")]
    Viewing_Reports = 53,

    [BloggerInfo("8748184632929349032", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Cached Values")]
    Cached_Values = 54,

    [BloggerInfo("7258942972500852776", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Using Aggregations")]
    Using_Aggregations = 55,

    [BloggerInfo("1088452121165732170", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [Description("Advanced Report Studio")]
    AdvancedReportStudio = 56,

    /// <summary>
    /// The square brackets and colon in "Advanced [Object.Graph:] Macro" are ordinary characters of
    /// the attribute's string argument, not C# syntax. They reach whatever reads the Description
    /// exactly as written. Description is placed before the category attribute here, which changes
    /// nothing.
    /// </summary>
    [BloggerInfo("6569683730432421725", BloggerType.Page)]
    [Description("Advanced [Object.Graph:] Macro")]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.WritingReports)]
    [TreeIcon("fa-regular fa-chart-column")]
    AdvancedObjectGraphMacro = 57,

    /// <summary>
    /// ApiAccess holds just two members, REST_API (58) and REST_API_Files (59), neither with an
    /// icon.
    /// </summary>
    [BloggerInfo("5369687833374429494", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ApiAccess)]
    [Description("REST API")]
    REST_API = 58,

    [BloggerInfo("4620481516837852653", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ApiAccess)]
    [Description("REST API - Files")]
    REST_API_Files = 59,

    /// <summary>
    /// The Advanced category holds values 60 to 62, and each of the three has its own TreeIcon.
    /// </summary>
    [TreeIcon("fa-regular fa-users")]
    [BloggerInfo("5156143034239544817", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.Advanced)]
    [Description("Role-Based Access Control (RBAC)")]
    Rbac = 60,

    [TreeIcon("fa-regular fa-satellite-dish")]
    [BloggerInfo("4139583315039800162", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.Advanced)]
    [Description("DrameVo Agent")]
    Agent = 61,

    [TreeIcon("fa-regular fa-lock")]
    [BloggerInfo("5687210027538661036", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.Advanced)]
    [Description("Security")]
    Security = 62,

    /// <summary>
    /// The Legal category holds values 63 to 65, including Roadmap, and each member carries an
    /// icon.
    /// </summary>
    [TreeIcon("fa-regular fa-handshake")]
    [BloggerInfo("4855656273277776040", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.Legal)]
    [Description("Terms Of Service")]
    Terms_Of_Service = 63,

    [TreeIcon("fa-regular fa-user-secret")]
    [BloggerInfo("7708156684348275072", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.Legal)]
    [Description("Privacy")]
    Privacy_Policy = 64,

    [TreeIcon("fa-regular fa-car-bump")]
    [BloggerInfo("6492823443764988771", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.Legal)]
    [Description("ReportMagic Roadmap")]
    Roadmap = 65,

    /// <summary>
    /// SuperAdmin_Making_Videos is the only member with DeprecatedHelpTopic, passed true, and the
    /// only member in the SuperAdmin category. It keeps value 66 and all its other attributes, so
    /// it remains a valid, castable enum value like any other.
    /// </summary>
    [DeprecatedHelpTopic(true)]
    [BloggerInfo("2904878627808656627", BloggerType.Page)]
    [Description("Making Videos")]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.SuperAdmin)]
    [TreeIcon("fa-regular fa-video-plus")]
    SuperAdmin_Making_Videos = 66,

    /// <summary>
    /// The Miscellaneous category covers values 67 to 69, and each of the three has an icon.
    /// </summary>
    [TreeIcon("fa-regular fa-medal")]
    [BloggerInfo("5314268036831966944", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.Miscellaneous)]
    [Description("Badges")]
    Badges = 67,

    [TreeIcon("fa-regular fa-file-certificate")]
    [BloggerInfo("280230249045616173", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.Miscellaneous)]
    [Description("Certifications")]
    Certifications = 68,

    [TreeIcon("fa-regular fa-face-smile-wink")]
    [BloggerInfo("751241958042269878", BloggerType.Page)]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.Miscellaneous)]
    [Description("Tips and Tricks")]
    Tips = 69,

    /// <summary>
    /// ReleaseNotes is the only member whose BloggerInfo uses BloggerType.Post instead of Page, and
    /// the only ReleaseNotes-category member. Like members 71 to 82, it has no Description, so
    /// reading DescriptionAttribute from it returns null.
    /// </summary>
    [ReportMagicHelpCategory(ReportMagicHelpCategory.ReleaseNotes)]
    [BloggerInfo("xxxxxxxxxxxxxxxxxxx", BloggerType.Post)]
    ReleaseNotes = 70,

    /// <summary>
    /// Members 71 to 82 carry only a BloggerInfo attribute, with no Description, category or icon.
    /// They belong to none of the ReportMagicHelpCategory groups, and reading any of those other
    /// attributes from them returns null.
    /// </summary>
    [BloggerInfo("27644873694736382", BloggerType.Page)]
    Reporting_for_data_network_analytics = 71,

    [BloggerInfo("8182065981964720194", BloggerType.Page)]
    Reporting_for_managed_service_providers = 72,

    [BloggerInfo("6130067046145026943", BloggerType.Page)]
    Reporting_for_enterprise_it = 73,

    [BloggerInfo("6130067046145026943", BloggerType.Page)]
    Reporting_for_DevOps = 74,

    [BloggerInfo("2440042939153682692", BloggerType.Page)]
    Scheduled_Reporting = 75,

    [BloggerInfo("6867773488693015163", BloggerType.Page)]
    Ad_Hoc_Reports = 76,

    [BloggerInfo("6604430549339855917", BloggerType.Page)]
    Reporting_Software_Features = 77,

    [BloggerInfo("4826378741048299280", BloggerType.Page)]
    Company_Logos = 78,

    [BloggerInfo("1287082766550618924", BloggerType.Page)]
    Logicmonitor_Reports = 79,

    [BloggerInfo("5988982927537219057", BloggerType.Page)]
    Integration = 80,

    [BloggerInfo("2300387874256250199", BloggerType.Page)]
    Footer = 81,

    [BloggerInfo("1036492925353241136", BloggerType.Page)]
    Html_SiteMap = 82,

    /// <summary>
    /// The AlertMagic block runs from 83 to 91, nine members. Each has a Description, the
    /// AlertMagic category and a BloggerInfo, but none has a TreeIcon. Titles such as "Overview"
    /// and "Logs" are short and generic, so the member name rather than the title is what tells
    /// these topics apart.
    /// </summary>
    [Description("Overview")]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.AlertMagic)]
    [BloggerInfo("5857103077130661006", BloggerType.Page)]
    AlertMagic_Overview = 83,

    [Description("Configuring your Alert Management System")]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.AlertMagic)]
    [BloggerInfo("4235435877879105853", BloggerType.Page)]
    AlertMagic_ConfiguringYourAlertManagementSystem = 84,

    [Description("Configuring your Issue Management System")]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.AlertMagic)]
    [BloggerInfo("5450965201983694612", BloggerType.Page)]
    AlertMagic_ConfiguringYourIssueManagementSystem = 85,

    [Description("Configuring DrameVo")]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.AlertMagic)]
    [BloggerInfo("2902312102172686137", BloggerType.Page)]
    AlertMagic_ConfiguringDrameVo = 86,

    [Description("Configuring Alert Magic")]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.AlertMagic)]
    [BloggerInfo("4388242868087026370", BloggerType.Page)]
    AlertMagic_ConfiguringAlertMagic = 87,

    /// <summary>
    /// AlertMagic_Statistics (88) and AlertMagic_Logs (89) have one-word titles, so their text
    /// could repeat under another category without clashing as enum names.
    /// </summary>
    [Description("Statistics")]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.AlertMagic)]
    [BloggerInfo("1618833328036762616", BloggerType.Page)]
    AlertMagic_Statistics = 88,

    [Description("Logs")]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.AlertMagic)]
    [BloggerInfo("8542457838734155054", BloggerType.Page)]
    AlertMagic_Logs = 89,

    [Description("Pricing")]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.AlertMagic)]
    [BloggerInfo("2135677325640750832", BloggerType.Page)]
    AlertMagic_Pricing = 90,

    /// <summary>
    /// AlertMagic_GettingSupport, value 91, is the last member. By C# enum rules a member appended
    /// without a value would get 92, one more than the member before it, though every member here
    /// states its number explicitly.
    /// </summary>
    [Description("Getting Support")]
    [ReportMagicHelpCategory(ReportMagicHelpCategory.AlertMagic)]
    [BloggerInfo("7187930778330036582", BloggerType.Page)]
    AlertMagic_GettingSupport = 91
}
