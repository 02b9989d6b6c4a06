/*
 * The level-one entries of the advanced docs tree, with values 0 to 6. Each entry has a
 * Description label, a TreeIcon and a BloggerInfo page.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsTreeLevel1Advanced
{
    /// <summary>
    /// Member names and labels differ in this enum. ApiAccess reads REST API, RestApi reads REST
    /// API - Files, and DrameVoSecurity reads Security.
    /// </summary>
    [Description("REST API")]
    [TreeIcon("fa-regular fa-robot")]
    [BloggerInfo("5369687833374429494", BloggerType.Page)]
    ApiAccess = 0,

    [Description("REST API - Files")]
    [TreeIcon("fa-regular fa-user-robot")]
    [BloggerInfo("4620481516837852653", BloggerType.Page)]
    RestApi = 1,
    
    /// <summary>
    /// DataModel is the only entry here with a fa-solid icon; the others use fa-regular.
    /// </summary>
    [Description("REST API - Underlying Data Model")]
    [TreeIcon("fa-solid fa-database")]
    [BloggerInfo("4797683434862450697", BloggerType.Page)]
    DataModel = 2,
    
    [Description("Command Line Interface (CLI)")]
    [TreeIcon("fa-regular fa-terminal")]
    [BloggerInfo("4091481511988592050", BloggerType.Page)]
    Cli = 3,
    
    [Description("DrameVo Agent")]
    [TreeIcon("fa-regular fa-satellite-dish")]
    [BloggerInfo("4139583315039800162", BloggerType.Page)]
    Agent = 4,

    [Description("Security")]
    [TreeIcon("fa-regular fa-lock")]
    [BloggerInfo("5687210027538661036", BloggerType.Page)]
    DrameVoSecurity = 5,
    
    [Description("Versioning")]
    [TreeIcon("fa-regular fa-hashtag")]
    [BloggerInfo("6492823443764988771", BloggerType.Page)]
    Versioning = 6
}
