using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

/// <summary>
/// Represents the level 3 items that can appear under an Advanced docs level 2 node.
/// </summary>
public enum DocsTreeLevel3Advanced
{
    /// <summary>
    /// Example entry marked ExcludeEnum; its parent is the Advanced level 2 ExampleItem1 node.
    /// </summary>
    [ExcludeEnum]
    [BloggerInfo("123456789", BloggerType.Page)]
    [Description("This is the display name")]
    [DocsTreeLevel2<DocsTreeLevel2Advanced>(DocsTreeLevel2Advanced.ExampleItem1)]
    [TreeIcon("fa-regular fa-handshake")]
    ExampleItem1
}
