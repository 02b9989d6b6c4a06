using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

/// <summary>
/// Represents the level 3 items that can appear under a DataMagic docs level 2 node.
/// </summary>
public enum DocsTreeLevel3DataMagic
{
    /// <summary>
    /// Placeholder item for the DataMagic Networks node.
    /// </summary>
    [ExcludeEnum]
    [BloggerInfo("123456789", BloggerType.Page)]
    [Description("This is the display name")]
    [DocsTreeLevel2<DocsTreeLevel2DataMagic>(DocsTreeLevel2DataMagic.Networks)]
    [TreeIcon("fa-regular fa-handshake")]
    ExampleItem1
}
