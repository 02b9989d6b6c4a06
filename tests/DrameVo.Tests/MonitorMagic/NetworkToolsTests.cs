/*
 * Checks that GetIpAddresses returns only a subnet's host addresses. A /30 has four addresses, and
 * the first and last are left out.
 */
using System.Net;
using DrameVo.Agent.MonitorMagic.ProvidedServices;

namespace DrameVo.Tests.MonitorMagic;

public class NetworkToolsTests
{
    [Fact]
    public void GetIpAddresses_GivesTheSubnetsHostAddresses()
    {
        Assert.Equal([IPAddress.Parse("192.168.7.1"), IPAddress.Parse("192.168.7.2")],
            new NetworkTools().GetIpAddresses(IPNetwork2.Parse("192.168.7.0/30")));
    }
}
