/*
 * Declares the advanced documentation tier with one example member, marked ExcludeEnum, carrying
 * the same attribute set as real entries with RestApi as parent.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp
{
    public enum DocsTreeLevel2Advanced
    {
        [ExcludeEnum]
        [DocsTreeLevel1<DocsTreeLevel1Advanced>(DocsTreeLevel1Advanced.RestApi)]
        [Description("This is the display name")]
        [TreeIcon($"fa-regular fa-handshake")]
        [BloggerInfo("123456789", BloggerType.Page)]
        ExampleItem1
    }
}
