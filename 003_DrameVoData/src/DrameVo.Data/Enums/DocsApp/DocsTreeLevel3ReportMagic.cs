using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

/// <summary>
/// Represents the level 3 items that can appear under a ReportMagic docs level 2 node.
/// </summary>
public enum DocsTreeLevel3ReportMagic
{
    /// <summary>
    /// Explains the Admin tenant overview and the tenant details tab.
    /// </summary>
    [BloggerInfo("6615705950404372015", BloggerType.Page)]
    [Description("Account Details")]
    [DocsTreeLevel2<DocsTreeLevel2ReportMagic>(DocsTreeLevel2ReportMagic.Admin)]
    [TreeIcon("fa-regular fa-user")]
    AccountDetails
}
