/*
 * A docs tree with a single entry, QuickStart at 0, which has a label, an icon and a BloggerInfo
 * page.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsTreeLevel1MonitorMagic
{
    [Description("Quick Start")]
    [TreeIcon("fa-regular fa-rocket-launch")]
    [BloggerInfo("9206777153517445555", BloggerType.Page)]
    QuickStart = 0
}
