/*
 * The level-one entries of the AlertMagic docs tree, with values 0 to 12 in declaration order.
 * Each entry has a Description label and a TreeIcon, and every entry except Webhooks and Advanced
 * also has a BloggerInfo page.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsTreeLevel1AlertMagic
{
    [Description("Overview")]
    [TreeIcon("fa-regular fa-circle-info")]
    [BloggerInfo("5857103077130661006", BloggerType.Page)]
    Overview = 0,

    [Description("Quick Start")]
    [TreeIcon("fa-regular fa-rocket-launch")]
    [BloggerInfo("6374938904064487985", BloggerType.Page)]
    QuickStart = 1,
    
    [Description("Alert Management Systems")]
    [TreeIcon("fa-regular fa-bells")]
    [BloggerInfo("4284529603242410669", BloggerType.Page)]
    AlertManagementSystems = 2,

    [Description("Issue Management Systems")]
    [TreeIcon("fa-regular fa-fire")]
    [BloggerInfo("3595685988398280553", BloggerType.Page)]
    IssueManagementSystems = 3,

    [Description("Deployment Targets")]
    [TreeIcon("fa-regular fa-bullseye")]
    [BloggerInfo("1814965278271920523", BloggerType.Page)]
    DeploymentTargets = 4,
    
    [Description("Integrations")]
    [TreeIcon("fa-regular fa-puzzle")]
    [BloggerInfo("5845912052199518206", BloggerType.Page)]
    Integrations = 5,
    
    [Description("Alert Studio")]
    [TreeIcon("fa-regular fa-code")]
    [BloggerInfo("3122098879268322781", BloggerType.Page)]
    AlertStudio = 6,

    [Description("Metrics")]
    [TreeIcon("fa-regular fa-chart-mixed")]
    [BloggerInfo("2496178935851710982", BloggerType.Page)]
    Metrics = 7,

    /// <summary>
    /// Webhooks has no BloggerInfo attribute, unlike the entries around it.
    /// </summary>
    [Description("Webhooks")]
    [TreeIcon("fa-regular fa-webhook")]
    Webhooks = 8,
    
    [Description("Payloads")]
    [TreeIcon("fa-regular fa-grid-round")]
    [BloggerInfo("4955355716446297700", BloggerType.Page)]
    Payloads = 9,
    
    /// <summary>
    /// Advanced also has no BloggerInfo, and its TreeIcon string is the same as Overview's.
    /// </summary>
    [Description("Advanced")]
    [TreeIcon("fa-regular fa-circle-info")]
    Advanced = 10,

    [Description("Pricing")]
    [TreeIcon("fa-regular fa-money-bill-wave")]
    [BloggerInfo("2135677325640750832", BloggerType.Page)]
    Pricing = 11,
    
    [Description("Support")]
    [TreeIcon("fa-regular fa-comment-question")]
    [BloggerInfo("7187930778330036582", BloggerType.Page)]
    Support = 12
}
