/*
 * Tests the agent's SNMP support against the shared snmpd from SnmpAgentFixture. Some tests go
 * through ExecuteAsync, which sends the engine a MonitorMagic request of newline-separated key and
 * value lines and parses its JSON answer; others call SnmpClient directly. Expected values come
 * from the fixture's constants, snmpd.conf and TestMib.
 */
using System.Net;
using System.Text.Json;
using DrameVo.Agent.MonitorMagic.Models;
using DrameVo.Api.Shared.Agent;
using Microsoft.Extensions.Logging.Abstractions;

namespace DrameVo.Tests.Agent.Snmp;

[Collection(SnmpAgentCollection.Name)]
public class SnmpClientTests(SnmpAgentFixture fixture)
{
    [Fact]
    public async Task SnmpGetRequest_SysDescr_AnswersTheAgentsValueAndMibName()
    {
        var result = await ExecuteAsync($"RequestType: SnmpGet\nIpAddress: 127.0.0.1\nOid: 1.3.6.1.2.1.1.1.0\nSnmpCommunity: {SnmpAgentFixture.Community}\nPortNumber: {fixture.Port}");

        Assert.Equal(SnmpAgentFixture.SysDescr, result.GetProperty("Value").GetString());
        Assert.Equal("sysDescr", result.GetProperty("Name").GetString());
    }

    [Fact]
    public async Task SnmpWalkRequest_SystemSubtree_AnswersTheWholeSubtreeWithMibNames()
    {
        // The OID has a leading dot, while the answer is keyed by OIDs without one, as the
        // StartsWith check shows.
        var result = await ExecuteAsync($"RequestType: SnmpWalk\nIpAddress: 127.0.0.1\nOid: .1.3.6.1.2.1.1\nSnmpCommunity: {SnmpAgentFixture.Community}\nPortNumber: {fixture.Port}");

        // Over ten entries are required so the walk must go past the first bulk of ten named in
        // the message.
        Assert.True(result.EnumerateObject().Count() > 10, "more than one bulk of 10");
        Assert.All(result.EnumerateObject(), oid => Assert.StartsWith("1.3.6.1.2.1.1.", oid.Name));
        Assert.Equal("dramevo-test", result.GetProperty("1.3.6.1.2.1.1.5.0").GetProperty("Value").GetString());
        Assert.Equal("sysName", result.GetProperty("1.3.6.1.2.1.1.5.0").GetProperty("Name").GetString());
        Assert.Equal("DRAMEVO-TEST-MIB", result.GetProperty("1.3.6.1.2.1.1.3.0").GetProperty("ModuleName").GetString());
    }

    [Fact]
    public async Task GetAsync_V3Credentials_AsksAsTheUserWithShaAndDes()
    {
        // The community is not the agent's, so an answer can only come through the v3 user and its
        // SHA and DES passwords.
        var credentials = new SnmpCredentials
        {
            Community = "not-the-community",
            V3Username = SnmpAgentFixture.V3Username,
            V3AuthPassword = SnmpAgentFixture.AuthPassword,
            V3PrivPassword = SnmpAgentFixture.PrivPassword,
        };

        var result = await fixture.Client.GetAsync(IPAddress.Loopback, credentials, "1.3.6.1.2.1.1.1.0", fixture.Port, CancellationToken.None);

        Assert.Equal(SnmpAgentFixture.SysDescr, result?.Value);
    }

    [Fact]
    public async Task GetAsync_WrongCommunity_ReturnsNull()
    {
        var credentials = new SnmpCredentials { Community = "wrong-community" };

        var result = await fixture.Client.GetAsync(IPAddress.Loopback, credentials, "1.3.6.1.2.1.1.1.0", fixture.Port, CancellationToken.None);

        Assert.Null(result);
    }

    [Fact]
    public async Task GetOidDefinitionAsync_InstanceUnderAChainNamedFromTheRoot_FindsItsMibObject()
    {
        var definition = await fixture.Client.GetOidDefinitionAsync("1.3.6.1.4.1.99999.1.0", CancellationToken.None);

        Assert.Equal("testCounter", definition?.Name);
        Assert.Equal("testModule", definition?.ParentName);
        Assert.Equal("DRAMEVO-TEST-MIB", definition?.ModuleName);
        Assert.Equal(".1.3.6.1.4.1.99999.1", definition?.Oid);
    }

    [Fact]
    public async Task IanaLookupRequest_KnownNumber_AnswersTheOrganisationAndContact()
    {
        var result = await ExecuteAsync("RequestType: IanaLookup\nIanaNumber: 8072");

        Assert.Equal("net-snmp", result.GetProperty("Name").GetString());
        // The fixture's file writes the email with '&', and the lookup is expected to return it
        // with '@'.
        Assert.Equal("hardaker@users.sourceforge.net", result.GetProperty("ContactEmail").GetString());
    }

    [Fact]
    public void GetIanaEnterpriseInfo_UnknownNumber_ReturnsUnknown()
    {
        Assert.Equal("Unknown", fixture.Client.GetIanaEnterpriseInfo(424242).Name);
    }

    /// <summary>
    /// The engine stores its answer on the request; its type is checked to be JSON before
    /// ResponseScalar is parsed.
    /// </summary>
    private async Task<JsonElement> ExecuteAsync(string content)
    {
        var request = new AgentRequest { Type = AgentRequestType.MonitorMagic, Content = content };

        await fixture.Engine.ExecuteRequestAsync(request, NullLogger.Instance, CancellationToken.None);

        Assert.Equal(AgentResponseType.Json, request.AgentResponseType);
        return JsonDocument.Parse(request.ResponseScalar!).RootElement;
    }
}
