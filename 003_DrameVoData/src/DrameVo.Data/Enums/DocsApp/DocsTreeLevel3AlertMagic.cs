using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

/// <summary>
/// Represents the level 3 items that can appear under an AlertMagic docs level 2 node.
/// </summary>
public enum DocsTreeLevel3AlertMagic
{
    /// <summary>
    /// Placeholder item for the AlertMagic WebhooksOverview node.
    /// </summary>
    [ExcludeEnum]
    [BloggerInfo("123456789", BloggerType.Page)]
    [Description("This is the display name")]
    [DocsTreeLevel2<DocsTreeLevel2AlertMagic>(DocsTreeLevel2AlertMagic.WebhooksOverview)]
    [TreeIcon("fa-regular fa-handshake")]
    ExampleItem1
}
