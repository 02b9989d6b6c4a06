/*
 * Names home-site topics. Each of the nine members carries a BloggerInfo attribute holding a
 * numeric id written as a string, and all nine use BloggerType.Page.
 */
using DrameVo.Data.Attributes;

namespace DrameVo.Data
{
    public enum DrameVoHomeTopic
    {
        /// <summary>
        /// The id is tied to the member by its attribute, not by its ordinal, so reordering members
        /// keeps each pairing.
        /// </summary>
        [BloggerInfo("3229234237020615632", BloggerType.Page)]
        V3_Home_Page,

        [BloggerInfo("5553785995848672167", BloggerType.Page)]
        V3_Home_Page_Report_Samples,

        [BloggerInfo("5687210027538661036", BloggerType.Page)]
        Security,

        [BloggerInfo("1378863107136811569", BloggerType.Page)]
        Pricing,

        [BloggerInfo("4855656273277776040", BloggerType.Page)]
        Terms_Of_Service,

        [BloggerInfo("7708156684348275072", BloggerType.Page)]
        Privacy_Policy,

        [BloggerInfo("54680053535967729", BloggerType.Page)]
        About_Us,

        [BloggerInfo("1265654916868490482", BloggerType.Page)]
        Contact_Us,

        [BloggerInfo("164006464980032789", BloggerType.Page)]
        Contact_Us_Thanks,
    }
}
