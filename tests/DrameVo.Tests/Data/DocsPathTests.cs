/*
 * Checks the docs path mapping. GetFromLegacyPath turns old page paths into docs tree paths by
 * reading legacy path attributes on enum members, and GetDocsAppPath gives one member's path
 * segment.
 */
using DrameVo.Data.Enums.DocsApp;
using DrameVo.Data.Extensions;
using DrameVo.Data.Helpers;

namespace DrameVo.Tests.Data;

public class DocsPathTests
{
    [Fact]
    public void GetFromLegacyPath_BuildsTheDocsTreePathFromTheAttributes()
    {
        // DocsTreeLevel2Admin.MerakiConnections carries two [DocsLegacyPath]s and [DocsTreeLevel1<DocsTreeLevel1Admin>(Connections)].
        Assert.Equal("AdminApp/Connections/MerakiConnections", BloggerHelper.GetFromLegacyPath("help/Connecting_Meraki"));
        // Both legacy paths lead to the same page because that member carries two legacy path
        // attributes.
        Assert.Equal("AdminApp/Connections/MerakiConnections", BloggerHelper.GetFromLegacyPath("ConnectionsAndAgents/MerakiConnections"));
        Assert.Equal("ReportMagic/QuickStart", BloggerHelper.GetFromLegacyPath("help/quickstart"));
    }

    [Fact]
    public void GetFromLegacyPath_UnknownPath_IsNull()
    {
        // An unmatched legacy path gives null instead of throwing.
        Assert.Null(BloggerHelper.GetFromLegacyPath("help/NoSuchPage"));
    }

    [Fact]
    public void GetDocsAppPath_UsesThePathSegmentElseTheMemberName()
    {
        // Connections has a path segment that differs from its member name; Reports has none and
        // falls back to its name.
        Assert.Equal("ConnectionsAndAgents", DocsTreeLevel1ReportMagic.Connections.GetDocsAppPath());
        Assert.Equal("Reports", DocsTreeLevel1ReportMagic.Reports.GetDocsAppPath());
    }
}
