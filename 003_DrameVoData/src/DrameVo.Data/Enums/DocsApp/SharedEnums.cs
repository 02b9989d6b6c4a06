/*
 * Holds two smaller level-two enums for the documentation tree, built the same way as the other
 * level-two enums: each member's page reference, label, level-one parent and icon come from
 * attributes. The generic DocsTreeLevel1 attribute ties each enum to its own level-one enum type.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsTreeLevel2Legal
{
    /// <summary>
    /// ExampleItem1 is this enum's only member and the only member in this file marked ExcludeEnum;
    /// its parent is TermsOfService.
    /// </summary>
    [ExcludeEnum]
    [BloggerInfo("123456789", BloggerType.Page)]
    [Description("This is the display name")]
    [DocsTreeLevel1<DocsTreeLevel1Legal>(DocsTreeLevel1Legal.TermsOfService)]
    [TreeIcon("fa-regular fa-handshake")]
    ExampleItem1 = 0,
}

public enum DocsTreeLevel2Navigation
{
    /// <summary>
    /// All six members, valued 0 to 5, sit under MyProfile; their labels leave out the "My" that
    /// starts several member names, such as MyApiTokens shown as "API Tokens".
    /// </summary>
    [BloggerInfo("339712823231529130", BloggerType.Page)]
    [Description("API Tokens")]
    [DocsTreeLevel1<DocsTreeLevel1Navigation>(DocsTreeLevel1Navigation.MyProfile)]
    [TreeIcon("fa-regular fa-ticket")]
    MyApiTokens = 0,

    [BloggerInfo("5314268036831966944", BloggerType.Page)]
    [Description("Badges")]
    [DocsTreeLevel1<DocsTreeLevel1Navigation>(DocsTreeLevel1Navigation.MyProfile)]
    [TreeIcon("fa-regular fa-medal")]
    Badges = 1,

    [BloggerInfo("280230249045616173", BloggerType.Page)]
    [Description("Certifications")]
    [DocsTreeLevel1<DocsTreeLevel1Navigation>(DocsTreeLevel1Navigation.MyProfile)]
    [TreeIcon("fa-regular fa-file-certificate")]
    Certifications = 2,

    [BloggerInfo("1734396228148061164", BloggerType.Page)]
    [Description("Feedback")]
    [DocsTreeLevel1<DocsTreeLevel1Navigation>(DocsTreeLevel1Navigation.MyProfile)]
    [TreeIcon("fa-regular fa-comments")]
    MyFeedback = 3,

    [BloggerInfo("7304122374427249674", BloggerType.Page)]
    [Description("Notifications")]
    [DocsTreeLevel1<DocsTreeLevel1Navigation>(DocsTreeLevel1Navigation.MyProfile)]
    [TreeIcon("fa-regular fa-paper-plane")]
    MyNotifications = 4,

    [BloggerInfo("6620253535640762667", BloggerType.Page)]
    [Description("Profile Picture")]
    [DocsTreeLevel1<DocsTreeLevel1Navigation>(DocsTreeLevel1Navigation.MyProfile)]
    [TreeIcon("fa-regular fa-face-smile")]
    Picture = 5
}
