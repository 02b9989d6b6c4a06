/*
 * The level-one entries of the ConnectMagic docs tree, with values 0 to 7. Each entry has a
 * Description label, a TreeIcon and a BloggerInfo page.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsTreeLevel1ConnectMagic
{
    [Description("Overview")]
    [TreeIcon("fa-regular fa-circle-info")]
    [BloggerInfo("4968293201351574228", BloggerType.Page)]
    Overview = 0,

    [Description("Home")]
    [TreeIcon("fa-regular fa-house")]
    [BloggerInfo("1139632113046755205", BloggerType.Page)]
    Home = 1,

    [Description("Syncs")]
    [TreeIcon("fa-regular fa-arrows-rotate")]
    [BloggerInfo("6654384575362446060", BloggerType.Page)]
    Syncs = 2,

    [Description("Sync Editor")]
    [TreeIcon("fa-regular fa-pen-to-square")]
    [BloggerInfo("7586049671981758011", BloggerType.Page)]
    SyncEditor = 3,

    [Description("Sync Studio")]
    [TreeIcon("fa-regular fa-diagram-project")]
    [BloggerInfo("624306004613630731", BloggerType.Page)]
    SyncStudio = 4,

    [Description("Sync Scripts")]
    [TreeIcon("fa-regular fa-code")]
    [BloggerInfo("6688880806182165422", BloggerType.Page)]
    SyncScripts = 5,

    [Description("Health")]
    [TreeIcon("fa-regular fa-heart-pulse")]
    [BloggerInfo("6692746077689039990", BloggerType.Page)]
    Health = 6,

    /// <summary>
    /// Import is the last entry, at 7. It ends with a trailing comma, so a new member can be added
    /// below it without editing this line.
    /// </summary>
    [Description("Import")]
    [TreeIcon("fa-regular fa-file-import")]
    [BloggerInfo("7684956427559155458", BloggerType.Page)]
    Import = 7,
}
