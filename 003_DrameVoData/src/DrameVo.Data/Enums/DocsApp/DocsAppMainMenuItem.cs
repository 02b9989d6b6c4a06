/*
 * The top-level items of the docs app menu, with values 0 to 14. Each item's DocsMenuDetails holds
 * a title and an icon string in Font Awesome class form. Ten items share a name with a
 * DocsTreeLevel1 enum in this namespace; for example AdminApp matches Admin and AdvancedTopics
 * matches Advanced.
 */
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsAppMainMenuItem
{
    /// <summary>
    /// GettingStarted is the only item here with a BloggerInfo attribute. The other items carry
    /// DocsMenuDetails, and OpsDashboard also carries SuperAdminOnlyHelp.
    /// </summary>
    [DocsMenuDetails("Getting Started", "fa fa-regular fa-rocket-launch", "")]
    [BloggerInfo("3021977777873265968", BloggerType.Page)]
    GettingStarted = 0,

    [DocsMenuDetails("Navigation", "fa fa-regular fa-map-location-dot", "")]
    Navigation = 1,

    [DocsMenuDetails("Admin App", "fa fa-regular fa-gear", "")]
    AdminApp = 2,

    [DocsMenuDetails("AlertMagic", "fa fa-regular fa-bells", "")]
    AlertMagic = 3,

    [DocsMenuDetails("ConnectMagic", "fa fa-regular fa-star-of-life", "")]
    ConnectMagic = 4,

    [DocsMenuDetails("DataMagic", "fa fa-regular fa-database", "")]
    DataMagic = 5,

    [DocsMenuDetails("Merlin", "fa fa-regular fa-message-bot", "")]
    Merlin = 6,

    [DocsMenuDetails("MonitorMagic", "fa fa-regular fa-temperature-list", "")]
    MonitorMagic = 7,

    [DocsMenuDetails("NCalc 101", "fa fa-solid fa-calculator-simple", "")]
    NCalc101 = 8,

    [DocsMenuDetails("ProMagic", "fa fa-solid fa-hat-wizard", "")]
    ProMagic = 9,

    [DocsMenuDetails("ReportMagic", "fa fa-regular fa-wand-magic-sparkles", "")]
    ReportMagic = 10,

    [DocsMenuDetails("Advanced Topics", "fa fa-regular fa-graduation-cap", "")]
    AdvancedTopics = 11,

    [DocsMenuDetails("Legal", "fa fa-regular fa-scale-balanced", "")]
    Legal = 12,

    [DocsMenuDetails("Release Notes", "fa fa-regular fa-files", "")]
    ReleaseNotes = 13,

    /// <summary>
    /// OpsDashboard is the only menu item marked SuperAdminOnlyHelp.
    /// </summary>
    [DocsMenuDetails("Ops Dashboard", "fa fa-regular fa-gauge-high", "")]
    [SuperAdminOnlyHelp]
    OpsDashboard = 14
}
