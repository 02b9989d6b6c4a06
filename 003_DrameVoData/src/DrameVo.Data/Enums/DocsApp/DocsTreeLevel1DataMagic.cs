/*
 * The level-one entries of the DataMagic docs tree, with values 0 to 9. Each entry has a
 * Description label, a TreeIcon and a BloggerInfo page.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsTreeLevel1DataMagic
{
    /// <summary>
    /// Overview has the same BloggerInfo arguments as the DataMagic entry in DocsTreeLevel1Admin.
    /// </summary>
    [Description("Overview")]
    [TreeIcon("fa-regular fa-circle-info")]
    [BloggerInfo("4658423123728904353", BloggerType.Page)]
    Overview = 0,

    [Description("Quick Start")]
    [TreeIcon("fa-regular fa-rocket-launch")]
    [BloggerInfo("2032869749451446224", BloggerType.Page)]
    QuickStart = 1,
    
    [Description("User Interface")]
    [TreeIcon("fa-regular fa-bars")]
    [BloggerInfo("1582641755295205285", BloggerType.Page)]
    UserInterface = 2,
    
    [Description("FAQ")]
    [TreeIcon("fa-regular fa-comment-question")]
    [BloggerInfo("9026076118170752295", BloggerType.Page)]
    Faq = 3,
    
    [Description("LogicMonitor LogicModules")]
    [TreeIcon("fa-regular fa-cubes")]
    [BloggerInfo("5822599973048147430", BloggerType.Page)]
    LogicMonitorLogicModules = 4,
    
    [Description("Support")]
    [TreeIcon("fa-regular fa-circle-question")]
    [BloggerInfo("7249935134778269530", BloggerType.Page)]
    Support = 5,
    
    /// <summary>
    /// SqlQueries and SyncingWithMeraki both use the generic DocsTreeLevel1 attribute, a syntax
    /// that needs C# 11, and both name MerakiEstate from this same enum. They can refer to
    /// MerakiEstate before it is declared because attribute arguments are compile-time constants.
    /// </summary>
    [Description("SQL Queries")]
    [TreeIcon("fa-regular fa-database")]
    [BloggerInfo("4051212350803207942", BloggerType.Page)]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    SqlQueries = 6,
    
    [Description("Syncing With Meraki")]
    [TreeIcon("fa-regular fa-rotate")]
    [BloggerInfo("8802137261998286707", BloggerType.Page)]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    SyncingWithMeraki = 7,
    
    /// <summary>
    /// MerakiEstate is the member the two entries above point to, and it carries no DocsTreeLevel1
    /// attribute of its own.
    /// </summary>
    [Description("Meraki Estate")]
    [TreeIcon("fa-regular fa-buildings")]
    [BloggerInfo("8155395646958938936", BloggerType.Page)]
    MerakiEstate = 8,
    
    [Description("Admin")]
    [TreeIcon("fa-regular fa-user-tie")]
    [BloggerInfo("4880657506070698100", BloggerType.Page)]
    Admin = 9
}
