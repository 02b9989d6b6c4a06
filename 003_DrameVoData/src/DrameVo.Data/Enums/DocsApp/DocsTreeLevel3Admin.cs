using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

/// <summary>
/// Represents the level 3 items that can appear under an Admin docs level 2 node.
/// </summary>
public enum DocsTreeLevel3Admin
{
    /// <summary>
    /// Example entry marked ExcludeEnum; its parent is the Admin level 2 Syncs node.
    /// </summary>
    [ExcludeEnum]
    [BloggerInfo("5286649447453815386", BloggerType.Page)]
    [Description("This is the display name")]
    [DocsTreeLevel2<DocsTreeLevel2Admin>(DocsTreeLevel2Admin.Syncs)]
    [TreeIcon("fa-regular fa-handshake")]
    ExampleItem1
}
