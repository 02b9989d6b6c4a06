/*
 * Lists the second tier of the AlertMagic documentation tree as an enum that holds only attribute
 * metadata: a display name, an icon class string, the DocsTreeLevel1AlertMagic value that serves
 * as parent, and a BloggerInfo id of type Page. Members fall under two parents, Webhooks and
 * Advanced. None of them carries a legacy path or a super-admin marker. With no explicit values,
 * each member's int value is its position, starting at WebhooksOverview = 0.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp
{
    public enum DocsTreeLevel2AlertMagic
    {
        // Webhooks
        [Description("Overview")]
            [TreeIcon($"fa-regular fa-circle-info")]
        [DocsTreeLevel1<DocsTreeLevel1AlertMagic>(DocsTreeLevel1AlertMagic.Webhooks)]
        [BloggerInfo("1357601668940603872", BloggerType.Page)]
        WebhooksOverview,
        /// <summary>
        /// Azure, LogicMonitor, Meraki and VCenter are scoped to this enum, so they cannot clash
        /// with similarly named members of other enums. All four share the cloud icon string.
        /// </summary>
        [Description("Azure")]
            [TreeIcon($"fa-regular fa-cloud")]
        [DocsTreeLevel1<DocsTreeLevel1AlertMagic>(DocsTreeLevel1AlertMagic.Webhooks)]
        [BloggerInfo("6308658536575354656", BloggerType.Page)]
        Azure,
        [Description("LogicMonitor")]
            [TreeIcon($"fa-regular fa-cloud")]
        [DocsTreeLevel1<DocsTreeLevel1AlertMagic>(DocsTreeLevel1AlertMagic.Webhooks)]
        [BloggerInfo("1697215606561740255", BloggerType.Page)]
        LogicMonitor,
        [Description("Meraki")]
            [TreeIcon($"fa-regular fa-cloud")]
        [DocsTreeLevel1<DocsTreeLevel1AlertMagic>(DocsTreeLevel1AlertMagic.Webhooks)]
        [BloggerInfo("1619715043648672928", BloggerType.Page)]
        Meraki,
        [Description("VCenter")]
            [TreeIcon($"fa-regular fa-cloud")]
        [DocsTreeLevel1<DocsTreeLevel1AlertMagic>(DocsTreeLevel1AlertMagic.Webhooks)]
        [BloggerInfo("9156354873445571952", BloggerType.Page)]
        VCenter,

        // Advanced
        
        [Description("Configuring your Alert Management System (AMS)")]
            [TreeIcon($"fa-regular fa-bells")]
        [DocsTreeLevel1<DocsTreeLevel1AlertMagic>(DocsTreeLevel1AlertMagic.Advanced)]
        [BloggerInfo("4235435877879105853", BloggerType.Page)]
        ConfiguringYourAlertManagementSystem,
        
        /// <summary>
        /// Description text may hold brackets and other punctuation. Only the member name has to be
        /// a valid C# identifier, which is why the two differ.
        /// </summary>
        [Description("Configuring your Issue Management System (IMS)")]
            [TreeIcon($"fa-regular fa-circle-exclamation")]
        [DocsTreeLevel1<DocsTreeLevel1AlertMagic>(DocsTreeLevel1AlertMagic.Advanced)]
        [BloggerInfo("5450965201983694612", BloggerType.Page)]
        ConfiguringYourIssueManagementSystem,
        
        [Description("Configuring DrameVo")]
            [TreeIcon($"fa-regular fa-gear")]
        [DocsTreeLevel1<DocsTreeLevel1AlertMagic>(DocsTreeLevel1AlertMagic.Advanced)]
        [BloggerInfo("2902312102172686137", BloggerType.Page)]
        ConfiguringDrameVo,
        
        [Description("Configuring AlertMagic")]
            [TreeIcon($"fa-regular fa-gear")]
        [DocsTreeLevel1<DocsTreeLevel1AlertMagic>(DocsTreeLevel1AlertMagic.Advanced)]
        [BloggerInfo("4388242868087026370", BloggerType.Page)]
        ConfiguringAlertMagic,
        
        /// <summary>
        /// The am_* in the display text is literal characters inside the Description string, not a
        /// pattern.
        /// </summary>
        [Description("Expression Functions (am_*)")]
            [TreeIcon($"fa-regular fa-function")]
        [DocsTreeLevel1<DocsTreeLevel1AlertMagic>(DocsTreeLevel1AlertMagic.Advanced)]
        [BloggerInfo("6184763999829971987", BloggerType.Page)]
        ExpressionFunctions,
        
        /// <summary>
        /// Logs is the last member. Adding new Advanced pages after it keeps the int values of all
        /// existing members, while inserting earlier shifts every later one.
        /// </summary>
        [Description("Logs")]
            [TreeIcon($"fa-regular fa-database")]
        [DocsTreeLevel1<DocsTreeLevel1AlertMagic>(DocsTreeLevel1AlertMagic.Advanced)]
        [BloggerInfo("8542457838734155054", BloggerType.Page)]
        Logs,
    }
}
