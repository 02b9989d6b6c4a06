using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

/// <summary>
/// Represents the level 3 items that can appear under a Legal docs level 2 node.
/// </summary>
public enum DocsTreeLevel3Legal
{
    /// <summary>
    /// Example entry marked ExcludeEnum, parented to the Legal level 2 ExampleItem1 node.
    /// </summary>
    [ExcludeEnum]
    [BloggerInfo("123456789", BloggerType.Page)]
    [Description("This is the display name")]
    [DocsTreeLevel2<DocsTreeLevel2Legal>(DocsTreeLevel2Legal.ExampleItem1)]
    [TreeIcon("fa-regular fa-handshake")]
    ExampleItem1
}
