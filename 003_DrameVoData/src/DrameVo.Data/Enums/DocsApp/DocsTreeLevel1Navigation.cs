/*
 * The level-one entries of the Navigation docs tree, with values 0 to 2. Each entry has a label,
 * an icon and a BloggerInfo page.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsTreeLevel1Navigation
{
    [Description("Menu")]
    [TreeIcon("fa-regular fa-bars")]
    [BloggerInfo("316247299087988613", BloggerType.Page)]
    Menu = 0,

    [Description("My Profile")]
    [TreeIcon("fa-regular fa-user")]
    [BloggerInfo("5955379739337303964", BloggerType.Page)]
    MyProfile = 1,

    /// <summary>
    /// TipsTricksShortcutKeys is the only entry here with a DocsPathSegment. Its value, TipsTricks,
    /// is shorter than the member name.
    /// </summary>
    [Description("Tips, Tricks and Shortcut Keys")]
    [DocsPathSegment("TipsTricks")]
    [TreeIcon("fa-regular fa-monkey")]
    [BloggerInfo("751241958042269878", BloggerType.Page)]
    TipsTricksShortcutKeys = 2,
}
