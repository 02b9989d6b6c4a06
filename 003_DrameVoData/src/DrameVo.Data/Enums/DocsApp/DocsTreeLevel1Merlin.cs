/*
 * A docs tree with a single entry, Overview at 0, which has a label, an icon and a BloggerInfo
 * page.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsTreeLevel1Merlin
{
    [Description("Overview")]
    [TreeIcon("fa-regular fa-message-bot")]
    [BloggerInfo("3399948812956569848", BloggerType.Page)]
    Overview = 0
}
