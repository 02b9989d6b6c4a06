/*
 * The level-one entries of the Admin docs tree, with values 0 to 16. Each entry has a Description
 * label, a TreeIcon and a BloggerInfo attribute that pairs a numeric string with BloggerType.Page.
 * QuickStart, DataMagic and ReportMagic come first. Access through Users follow in alphabetical
 * order, and SuperAdmin comes last. The TreeIcon strings leave out the leading fa class that the
 * DocsMenuDetails strings include; for example, this enum has fa-regular fa-wand-magic-sparkles
 * where the main menu has fa fa-regular fa-wand-magic-sparkles.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsTreeLevel1Admin
{
    [Description("Quick Start")]
    [TreeIcon("fa-regular fa-rocket-launch")]
    [BloggerInfo("8810328949884547780", BloggerType.Page)]
    QuickStart = 0,

    /// <summary>
    /// DataMagic here has the same BloggerInfo arguments as Overview in DocsTreeLevel1DataMagic.
    /// </summary>
    [Description("DataMagic")]
    [TreeIcon("fa-regular fa-compact-disc")]
    [BloggerInfo("4658423123728904353", BloggerType.Page)]
    DataMagic = 1,
    
    [Description("ReportMagic")]
    [TreeIcon("fa-regular fa-wand-magic-sparkles")]
    [BloggerInfo("3658211900876383889", BloggerType.Page)]
    ReportMagic = 2,
    
    [Description("Access")]
    [TreeIcon("fa-regular fa-person-to-door")]
    [BloggerInfo("5156143034239544817", BloggerType.Page)]
    Access = 3,
    
    [Description("Agent Console")]
    [TreeIcon("fa-regular fa-square-terminal")]
    [BloggerInfo("3106846797749667878", BloggerType.Page)]
    AgentConsole = 4,

    [Description("API Tokens")]
    [TreeIcon("fa-regular fa-ticket-perforated")]
    [BloggerInfo("339712823231529130", BloggerType.Page)]
    ApiTokens = 5,

    [Description("Audit Logs")]
    [TreeIcon("fa-regular fa-database")]
    [BloggerInfo("8869014928023549198", BloggerType.Page)]
    AuditLogs = 6,

    [Description("Badges")]
    [TreeIcon("fa-regular fa-medal")]
    [BloggerInfo("692397576564037628", BloggerType.Page)]
    Badges = 7,

    [Description("Branding")]
    [TreeIcon("fa-regular fa-palette")]
    [BloggerInfo("4854822563917119247", BloggerType.Page)]
    Branding = 8,

    [Description("Certificates")]
    [TreeIcon("fa-regular fa-file-certificate")]
    [BloggerInfo("4070679156330518274", BloggerType.Page)]
    Certificates = 9,

    [Description("Certifications")]
    [TreeIcon("fa-regular fa-graduation-cap")]
    [BloggerInfo("3595635116217663710", BloggerType.Page)]
    Certifications = 10,

    /// <summary>
    /// Connections is the only entry in this enum with a DocsLegacyPath, and its value is
    /// help/connections.
    /// </summary>
    [Description("Connections")]
    [TreeIcon("fa-regular fa-plug-circle-check")]
    [BloggerInfo("2440427113868394658", BloggerType.Page)]
    [DocsLegacyPath("help/connections")]
    Connections = 11,

    [Description("Feedback")]
    [TreeIcon("fa-regular fa-comments")]
    [BloggerInfo("1734396228148061164", BloggerType.Page)]
    Feedback = 12,
    
    [Description("Notifications")]
    [TreeIcon("fa-regular fa-paper-plane")]
    [BloggerInfo("4268435783521256096", BloggerType.Page)]
    Notifications = 13,

    [Description("Subscriptions")]
    [TreeIcon("fa-regular fa-credit-card")]
    [BloggerInfo("2244865823477333105", BloggerType.Page)]
    Subscriptions = 14,

    [Description("Users")]
    [TreeIcon("fa-regular fa-users")]
    [BloggerInfo("6938497628599386541", BloggerType.Page)]
    Users = 15,

    /// <summary>
    /// SuperAdmin is the only entry here marked SuperAdminOnlyHelp. It is the same marker that
    /// OpsDashboard carries in DocsAppMainMenuItem.
    /// </summary>
    [Description("Super Admin")]
    [TreeIcon("fa-regular fa-lock")]
    [BloggerInfo("1027732182749875868", BloggerType.Page)]
    [SuperAdminOnlyHelp]
    SuperAdmin = 16,
}
