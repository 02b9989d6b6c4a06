/*
 * The two legal entries of the docs tree: TermsOfService is 0 and PrivacyPolicy is 1. Each has a
 * label, a TreeIcon and a BloggerInfo page.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsTreeLevel1Legal
{
    [Description("Terms of Service")]
    [TreeIcon("fa-regular fa-handshake")]
    [BloggerInfo("4855656273277776040", BloggerType.Page)]
    TermsOfService = 0,

    [Description("Privacy Policy")]
    [TreeIcon("fa-regular fa-user-secret")]
    [BloggerInfo("2030235336752566449", BloggerType.Page)]
    PrivacyPolicy = 1
}
