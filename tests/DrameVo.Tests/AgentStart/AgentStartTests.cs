/*
 * Runs the API server and the agent program in-process, both working inside one temporary folder,
 * and checks the agent's answers to requests that go through the server. The fixture first seeds
 * the server's content library with one node type and copies the shipped node types into the
 * agent's own node type folder. It then starts the server on a free port and starts the agent
 * against that URL with the same token. Finally it polls with GetVersion until the agent answers.
 * Tests reach the agent as connection 1 through a JWT-authenticated DrameVoClient, and disposal
 * cancels the agent and requires it to exit as cancelled.
 */
using System.Text.Json;
using DrameVo.Agent;
using DrameVo.Api;
using DrameVo.Api.Shared;
using DrameVo.Api.Shared.Agent;
using DrameVo.Server;
using Microsoft.AspNetCore.Builder;
using AgentProgram = DrameVo.Agent.Program;

namespace DrameVo.Tests.AgentStart;

/// <summary>
/// The stand-in DrameVo API server on a free loopback port with one node type in its content library, and the agent started
/// through the agent's Program.RunAsync against it (one agent with MonitorMagic, its node types folder, seeded with the shipped
/// node types, its SQLite file and MIB folder in a folder of its own).
/// </summary>
public sealed class AgentStartFixture : IAsyncLifetime
{
    /// <summary>
    /// The token name and key are given both to the server and to the agent, and are used again for
    /// the test client's JWT, so all three must agree.
    /// </summary>
    private const string TokenName = "agent-start-token";
    private const string TokenKey = "agent-start-token-key";
    /// <summary>
    /// Node type source placed in the server's content library. The node type list test expects it
    /// as NodeTypes.Sensor with the description "Sensor".
    /// </summary>
    private const string DownloadedNodeType = """
        using DrameVo.Agent.MonitorMagic.Interfaces;
        namespace NodeTypes;
        public class Sensor
        {
            public static NodeTypeMetadata Metadata { get; } = new() { Description = "Sensor", ParentNodeTypes = [], IconCssClass = "fa-microchip", Plurality = NodePlurality.One, RequiredDiscoveryProperties = [], Metrics = NodeMetricBase.None, DiscoveryPeriodicity = null };
            public static Task RunAsync(INodeContext context, CancellationToken cancellationToken) => Task.CompletedTask;
        }
        """;
    /// <summary>
    /// Everything the server and the agent write lives under this folder, so disposal can remove it
    /// all in one recursive delete.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("dramevo-agent-start-").FullName;
    private readonly CancellationTokenSource _cancellationTokenSource = new();
    private WebApplication? _server;
    /// <summary>
    /// The agent's run task. It completes only on cancellation or on a startup failure, and its
    /// exit code is checked in DisposeAsync.
    /// </summary>
    private Task<ExitCode>? _agent;

    public string Url { get; private set; } = string.Empty;

    public DrameVoClient Requester { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        // The library path is built under the folder that is later passed to the server as
        // ContentFolder.
        var libraryNodeTypes = Directory.CreateDirectory(Path.Combine(_folder, "content", "Library", "MonitorMagic", "NodeTypes"));
        await File.WriteAllTextAsync(Path.Combine(libraryNodeTypes.FullName, "Sensor.cs"), DownloadedNodeType);
        var nodeTypes = Directory.CreateDirectory(Path.Combine(_folder, "NodeTypes"));
        // The agent's folder gets only the shipped node types from the test output; the downloaded
        // Sensor type reaches the agent through the server.
        foreach (var shipped in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "NodeTypes")))
        {
            File.Copy(shipped, Path.Combine(nodeTypes.FullName, Path.GetFileName(shipped)));
        }

        // Port 0 lets the operating system pick a free port; the real address is read from Urls
        // once the server has started.
        _server = DrameVoServer.CreateApplication(
        [
            "--urls=http://127.0.0.1:0",
            $"--{DrameVoServer.SettingsSection}:TokenName={TokenName}",
            $"--{DrameVoServer.SettingsSection}:TokenKey={TokenKey}",
            $"--{DrameVoServer.SettingsSection}:ContentFolder={Path.Combine(_folder, "content")}",
            "--Logging:LogLevel:Default=Warning"
        ]);
        await _server.StartAsync();
        // Single also asserts that the server is bound to exactly one URL.
        Url = _server.Urls.Single();

        // A fresh marker keeps SnmpClient from downloading the MIB archive.
        Directory.CreateDirectory(Path.Combine(_folder, "Mibs", "librenms-master", "mibs"));
        await File.WriteAllTextAsync(Path.Combine(_folder, "Mibs", "last-downloaded.txt"), string.Empty);
        // RunAsync is not awaited, so the agent keeps running in the background until the token is
        // cancelled. ConnectionId 1 matches the connection SendAsync addresses.
        _agent = AgentProgram.RunAsync(
        [
            $"--Agents:0:ApiUrl={Url}",
            $"--Agents:0:ApiTokenName={TokenName}",
            $"--Agents:0:ApiTokenKey={TokenKey}",
            "--Agents:0:ConnectionId=1",
            $"--Agents:0:MonitorMagic:NodeTypesSourceFolder={nodeTypes.FullName}",
            $"--Agents:0:MonitorMagic:SqlLiteConnectionString=Data Source={Path.Combine(_folder, "nodes.db")}",
            $"--Agents:0:MonitorMagic:MibsFolder={Path.Combine(_folder, "Mibs")}"
        ], _cancellationTokenSource.Token);

        // The test client signs in with the same token the agent uses and then sends its requests
        // with the JWT it gets back.
        var authenticationResponse = await DrameVoClient.GetJwtFromTokenAsync(Url, TokenName, TokenKey, CancellationToken.None);
        Requester = new DrameVoClient(new DrameVoClientOptions { Url = Url, AccessToken = authenticationResponse.AccessToken, AuthMechanism = AuthMechanism.Jwt });

        // The agent answers once it has signed in and subscribed.
        var stopUtc = DateTime.UtcNow.AddMinutes(1);
        // Each GetVersion probe waits at most one second, and an Unknown response type means no
        // answer yet. The loop stops when the agent answers, when its task has already completed,
        // or after one minute. Nothing is asserted here, so a failed start shows up in the tests
        // and in DisposeAsync.
        while (!_agent.IsCompleted && DateTime.UtcNow < stopUtc
            && (await SendAsync(AgentRequestType.Internal, nameof(InternalAgentRequest.GetVersion), 1_000)).AgentResponseType == AgentResponseType.Unknown)
        {
        }
    }

    /// <summary>
    /// Sends a request to the agent of connection 1 and gives its answer, or the request with a timeout exception.
    /// </summary>
    public Task<AgentRequest> SendAsync(AgentRequestType type, string content, int timeoutMs = 10_000)
        => Requester.GetAgentResponseAsync(new AgentRequest { ConnectionId = 1, Type = type, Content = content, TimeoutMs = timeoutMs }, CancellationToken.None);

    /// <summary>
    /// The agent is cancelled and awaited before the server goes away. SQLite's pooled connections
    /// are then cleared so nodes.db is no longer held open when the folder is deleted. The exit
    /// code is asserted last so the cleanup runs even if it is wrong.
    /// </summary>
    public async Task DisposeAsync()
    {
        Requester.Dispose();
        await _cancellationTokenSource.CancelAsync();
        var exitCode = await _agent!;
        await _server!.DisposeAsync();
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        Directory.Delete(_folder, recursive: true);
        Assert.Equal(ExitCode.RunCancelled, exitCode);
    }
}

/// <summary>
/// The agent as Program starts it: its configuration check and the answers of its request handlers.
/// </summary>
public class AgentStartTests(AgentStartFixture agent) : IClassFixture<AgentStartFixture>
{
    [Fact]
    public async Task RunAsync_WithARelativeApiUrl_ExitsWithConfigurationException()
    {
        // Only a relative ApiUrl is given. The configuration check rejects it, and RunAsync
        // reports this through its exit code rather than by throwing.
        var exitCode = await AgentProgram.RunAsync(["--Agents:0:ApiUrl=relative"], CancellationToken.None);

        Assert.Equal(ExitCode.ConfigurationException, exitCode);
    }

    [Fact]
    public async Task InternalGetVersion_IsAnsweredWithTheAgentsVersionAsAScalar()
    {
        var response = await agent.SendAsync(AgentRequestType.Internal, nameof(InternalAgentRequest.GetVersion));

        // Comparing tuples puts all three values in one assertion, so a failure shows the type,
        // the scalar and any exception message together.
        Assert.Equal((AgentResponseType.Scalar, typeof(AgentProgram).Assembly.GetName().Version!.ToString(), null),
            (response.AgentResponseType, response.ResponseScalar, response.Exception?.Message));
    }

    [Fact]
    public async Task MonitorMagicNodeTypeList_ListsTheShippedAndTheDownloadedNodeTypes()
    {
        var response = await agent.SendAsync(AgentRequestType.MonitorMagic, "RequestType: NodeTypeList");
        // Node types load in the background after start. While the agent answers that they are not
        // loaded yet, the request is retried up to 60 times, one second apart.
        for (var attempt = 0; attempt < 60 && response.Exception?.Message == "Node types have not been loaded."; attempt++)
        {
            await Task.Delay(1_000);
            response = await agent.SendAsync(AgentRequestType.MonitorMagic, "RequestType: NodeTypeList");
        }

        Assert.Null(response.Exception?.Message);
        Assert.Equal(AgentResponseType.Json, response.AgentResponseType);
        var nodeTypes = JsonDocument.Parse(response.ResponseScalar!).RootElement;
        Assert.Equal("Agent", nodeTypes.GetProperty("NodeTypes.Agent").GetProperty("Description").GetString());
        Assert.Equal("Sensor", nodeTypes.GetProperty("NodeTypes.Sensor").GetProperty("Description").GetString());
    }

    [Fact]
    public async Task WebQuery_ToALoopbackUrl_IsAnsweredWithItsStatusAndContent()
    {
        using var httpClient = new HttpClient();
        // The expected body is fetched directly from the server, so the test does not depend on
        // what the version text is.
        var expectedContent = await httpClient.GetStringAsync($"{agent.Url}/version");

        var response = await agent.SendAsync(AgentRequestType.WebQuery, $"{agent.Url}/version");

        Assert.Equal(AgentResponseType.Json, response.AgentResponseType);
        var webQueryResponse = JsonSerializer.Deserialize<AgentWebQueryResponse>(response.ResponseScalar!)!;
        Assert.Equal((200, true, expectedContent), (webQueryResponse.StatusCode, webQueryResponse.IsSuccess, webQueryResponse.Content));
    }

    [Fact]
    public async Task RequestOfATypeWithNoHandler_IsAnsweredWithAnExceptionModel()
    {
        // This agent has no Sql handler. The answer comes back with an Unknown response type and
        // an exception message naming the request type.
        var response = await agent.SendAsync(AgentRequestType.Sql, "SELECT 1");

        Assert.Equal(AgentResponseType.Unknown, response.AgentResponseType);
        Assert.Equal("This agent has no handler for AgentRequestType Sql.", response.Exception?.Message);
    }
}
