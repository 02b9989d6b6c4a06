/*
 * Runs MonitorMagicEngine end to end and checks what it stores and how it answers MonitorMagic
 * agent requests. The engine uses a temporary SQLite file, an HTTP endpoint on loopback that
 * answers 401 to everything, and the SNMP fixture's device. Each test calls RunUntilMeasuredAsync,
 * which builds the engine from configuration, runs it until a new 'Up time' metric is stored,
 * cancels it and returns it for querying. Requests are 'Key: value' lines, and ExecuteAsync parses
 * the JSON the engine leaves in ResponseScalar. Dispose releases SQLite connections before
 * deleting the folder.
 */
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using DrameVo.Agent.Config;
using DrameVo.Agent.MonitorMagic;
using DrameVo.Agent.MonitorMagic.EF;
using DrameVo.Agent.MonitorMagic.ProvidedServices;
using DrameVo.Agent.MonitorMagic.Services;
using DrameVo.Api.Shared.Agent;
using DrameVo.Data;
using DrameVo.Tests.Agent.Snmp;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;

namespace DrameVo.Tests.MonitorMagic;

/// <summary>
/// MonitorMagicEngine made as the agent's engine makes it, on a SQLite file of its own, with the shipped node types
/// (NodeTypes.Agent and NodeTypes.Device) and the device answering ping and SNMP on loopback through the fixture's snmpd.
/// </summary>
[Collection(SnmpAgentCollection.Name)]
public sealed class MonitorMagicEngineTests(SnmpAgentFixture fixture) : IDisposable
{
    /// <summary>
    /// The id the configured root node is expected to have. The discovered device must have it as
    /// its parent.
    /// </summary>
    private static readonly Guid RootNodeId = Guid.Parse("00000000-0000-0000-0000-000000000001");
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own folder for the database and
    /// the MIB files.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("dramevo-monitormagic-").FullName;
    /// <summary>
    /// Started per instance. Its single prefix becomes the configured ApiUrl.
    /// </summary>
    private readonly HttpListener _api = StartRefusingApi();

    [Fact]
    public async Task RunAsync_ConfiguredDevice_IsDiscoveredMeasuredAndAnsweredAsGraphDataInItsBuckets()
    {
        var engine = await RunUntilMeasuredAsync(fixture.DeviceAddress.ToString());

        using var dbContext = CreateDbContext();
        // SingleAsync throws unless discovery created exactly one device node.
        var device = await dbContext.Nodes.SingleAsync(node => node.Type == "NodeTypes.Device");
        Assert.Equal((RootNodeId, fixture.DeviceAddress.ToString()), (device.ParentId, device.Identifier));
        // Keeps the earliest stored sample per metric name. That sample must show up in its
        // one-second bucket of the graph data below.
        var firstMetrics = (await dbContext.NodeMetrics.Where(metric => metric.NodeId == device.Id).ToListAsync())
            .GroupBy(metric => metric.Name).ToDictionary(group => group.Key, group => group.MinBy(metric => metric.TimestampUtc)!);
        Assert.True(firstMetrics["Reachable"].BoolValue);
        Assert.True(firstMetrics["Up time"].LongValue > 0);

        // The earliest sample time is cut to whole seconds and the range starts one second
        // earlier, so the first bucket comes before any data. For example, a first sample at
        // 10:00:05.700 gives a start of 10:00:04 and buckets 04, 05, 06 and 07, ending at
        // 10:00:08.
        var start = Second(firstMetrics.Values.Min(metric => metric.TimestampUtc)).AddSeconds(-1);
        var graphData = await ExecuteAsync(engine, $"RequestType: NodeGraphData\nNodeId: {device.Id}\nTimeResolution: OneSecond\n"
            + $"StartDateTime: {start:O}\nEndDateTime: {start.AddSeconds(4):O}\nMetrics: Reachable,Up time");
        Assert.Equal(["Reachable", "Up time"], graphData.GetProperty("Series").EnumerateArray().Select(series => series.GetProperty("MetricName").GetString()).Order());
        foreach (var series in graphData.GetProperty("Series").EnumerateArray())
        {
            var values = series.GetProperty("Values").EnumerateObject().ToDictionary(value => DateTimeOffset.Parse(value.Name), value => value.Value);
            var metric = firstMetrics[series.GetProperty("MetricName").GetString()!];
            // All four buckets come back, and the one before the first sample holds null.
            Assert.Equal(4, values.Count);
            Assert.Equal(JsonValueKind.Null, values[start].ValueKind);
            // Reachable carries a bool and no LongValue, so its true sample is expected as 1. Up
            // time is compared with its long value.
            Assert.Equal(metric.LongValue ?? 1, values[Second(metric.TimestampUtc)].GetDouble());
        }

        // Without StartDateTime and EndDateTime at one-second resolution, the engine throws
        // instead of answering.
        var tooManyDataPoints = await Assert.ThrowsAsync<InvalidOperationException>(() => ExecuteAsync(engine, $"RequestType: NodeGraphData\nNodeId: {device.Id}\nTimeResolution: OneSecond"));
        Assert.Equal("Too many data points requested.", tooManyDataPoints.Message);
    }

    [Fact]
    public async Task ChildNodesRequest_Root_AnswersEachChildWithItsOwnTypesMetadata()
    {
        var engine = await RunUntilMeasuredAsync(fixture.DeviceAddress.ToString());

        // Assert.Single requires the root's only child to be the discovered device. Its
        // description comes from the device node type.
        var child = Assert.Single((await ExecuteAsync(engine, $"RequestType: ChildNodes\nNodeId: {RootNodeId}")).EnumerateArray());

        Assert.Equal("Device", child.GetProperty("Metadata").GetProperty("Description").GetString());
    }

    [Fact]
    public async Task RunAsync_AgainWithinTheDiscoveryPeriodicity_UpdatesTheRootPropertiesWithoutRediscoveringAndKeepsTheirCreatedTimes()
    {
        await RunUntilMeasuredAsync(fixture.DeviceAddress.ToString());
        using var dbContext = CreateDbContext();
        // AsNoTracking makes every read here go to the database. A tracked query would return
        // entities already cached in this context, with the values from the first read.
        var discovery = await dbContext.NodeDiscoveries.AsNoTracking().SingleAsync();
        var rootPropertiesCreated = await dbContext.NodeProperties.AsNoTracking().Where(property => property.NodeId == RootNodeId).ToDictionaryAsync(property => property.Name, property => property.CreatedDateTimeUtc);

        // The second run adds an address. The configured list must reach the root property, while
        // the discovery time, the device count and the creation time of each root property stay
        // unchanged.
        await RunUntilMeasuredAsync(fixture.DeviceAddress.ToString(), "127.0.0.1");

        var ipAddresses = await dbContext.NodeProperties.AsNoTracking().SingleAsync(property => property.NodeId == RootNodeId && property.Name == "IP addresses");
        Assert.Equal([fixture.DeviceAddress.ToString(), "127.0.0.1"], JsonSerializer.Deserialize<string[]>(ipAddresses.Value));
        Assert.Single(await dbContext.Nodes.Where(node => node.Type == "NodeTypes.Device").ToListAsync());
        Assert.Equal(discovery.LastDiscoveryUtc, (await dbContext.NodeDiscoveries.AsNoTracking().SingleAsync()).LastDiscoveryUtc);
        Assert.Equal(rootPropertiesCreated, await dbContext.NodeProperties.AsNoTracking().Where(property => property.NodeId == RootNodeId).ToDictionaryAsync(property => property.Name, property => property.CreatedDateTimeUtc));
    }

    [Fact]
    public async Task NodeQueries_AfterARun_AnswerTheNodesTheirPropertiesAndTypeMetadata()
    {
        var engine = await RunUntilMeasuredAsync(fixture.DeviceAddress.ToString());
        using var dbContext = CreateDbContext();
        var device = await dbContext.Nodes.SingleAsync(node => node.Type == "NodeTypes.Device");
        // A local SNMP credentials property is written straight to the device in the database. It
        // checks that the Node request returns the node's own properties.
        dbContext.NodeProperties.Add(new NodePropertyEntity { NodeId = device.Id, Name = "SNMP credentials", Type = NodePropertyType.JsonDocument, Value = """{"Community": "own"}""", Inheritance = NodePropertyInheritanceType.Local, InheritanceChildType = "", Unit = "" });
        await dbContext.SaveChangesAsync();

        var nodeList = await ExecuteAsync(engine, "RequestType: NodeList\nNodeTypes: NodeTypes.Device");
        var node = await ExecuteAsync(engine, $"RequestType: Node\nNodeId: {device.Id}");
        var rootProperties = await ExecuteAsync(engine, $"RequestType: NodePropertyList\nNodeId: {RootNodeId}");
        var rootMetadata = await ExecuteAsync(engine, $"RequestType: NodeTypeMetadata\nNodeId: {RootNodeId}");

        // NodeList answers a JSON object that maps node id to node type, filtered here to device
        // nodes.
        Assert.Equal((device.Id.ToString(), "NodeTypes.Device"), nodeList.EnumerateObject().Select(item => (item.Name, item.Value.GetString())).Single());
        Assert.Equal((fixture.DeviceAddress.ToString(), "Device", true),
            (node.GetProperty("Node").GetProperty("Identifier").GetString(), node.GetProperty("Metadata").GetProperty("Description").GetString(), node.GetProperty("IsLeafNode").GetBoolean()));
        Assert.Equal("""{"Community": "own"}""", node.GetProperty("Node").GetProperty("Properties").EnumerateArray().Single(property => property.GetProperty("Name").GetString() == "SNMP credentials").GetProperty("Value").GetString());
        // Ordered before comparing because the response order is not part of the check.
        Assert.Equal(["IP addresses", "SNMP credentials"], rootProperties.EnumerateArray().Select(property => property.GetProperty("Name").GetString()).Order());
        Assert.Equal("Agent", rootMetadata.GetProperty("Description").GetString());
        // A Node request without a NodeId line throws with this message.
        var missingNodeId = await Assert.ThrowsAsync<InvalidOperationException>(() => ExecuteAsync(engine, "RequestType: Node"));
        Assert.Equal("NodeId not found in request.", missingNodeId.Message);
    }

    public void Dispose()
    {
        // Pooled SQLite connections keep the database file open. They are cleared first so the
        // folder can be deleted. Closing the listener ends the background loop in
        // StartRefusingApi.
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        _api.Close();
        Directory.Delete(_folder, recursive: true);
    }

    /// <summary>Runs the engine until the device has one more up time stored, so at least one whole loop has measured it.</summary>
    private async Task<MonitorMagicEngine> RunUntilMeasuredAsync(params string[] ipAddresses)
    {
        // The discovery delay is short. Node types are compiled from the NodeTypes folder in the
        // test output, and the database and MIBs live in this test's folder. The root gets two
        // properties: the given IP list, kept local, and SNMP credentials with the fixture's
        // community, inherited by descendants.
        var options = Options.Create(new AgentConfiguration
        {
            ApiUrl = new Uri(_api.Prefixes.Single()),
            ApiTokenName = "test",
            ApiTokenKey = "test",
            ConnectionId = 1,
            DiscoveryLoopDelayMs = 1_000,
            MonitorMagic = new MonitorMagicConfiguration
            {
                NodeTypesSourceFolder = Path.Combine(AppContext.BaseDirectory, "NodeTypes"),
                SqlLiteConnectionString = $"Data Source={Path.Combine(_folder, "nodes.db")}",
                MibsFolder = await CreateMibsFolderAsync(),
                Properties = new Dictionary<string, NodePropertyConfig>
                {
                    ["IP addresses"] = new() { Type = "List<string>", Value = JsonSerializer.Serialize(ipAddresses), Inheritance = NodePropertyInheritanceType.Local, InheritanceChildType = "", Unit = "", Description = "Devices" },
                    ["SNMP credentials"] = new() { Type = "JsonDocument", Value = $$"""{"Community": "{{SnmpAgentFixture.Community}}"}""", Inheritance = NodePropertyInheritanceType.Descendants, InheritanceChildType = "", Unit = "", Description = "SNMP v2c" },
                },
            },
        });
        // Built by hand from the configured options, with null loggers.
        var engine = new MonitorMagicEngine(
            options,
            new DbContextOptionsBuilder<NodeDbContext>().UseSqlite(options.Value.MonitorMagic!.SqlLiteConnectionString).Options,
            new AgentCompiler(options, NullLogger<AgentCompiler>.Instance),
            new PropertyTools(options),
            new SnmpClient(options, NullLogger<SnmpClient>.Instance),
            NullLoggerFactory.Instance);

        // Counting before the run means a second run on a database that already holds samples
        // still waits for a new one.
        var upTimesBefore = await CountUpTimesAsync();
        // The 60-second token bounds the wait if nothing is ever measured. The loop also stops if
        // RunAsync ends on its own.
        using var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(60));
        var run = engine.RunAsync(cancellationTokenSource.Token);
        while (!run.IsCompleted && await CountUpTimesAsync() == upTimesBefore)
        {
            await Task.Delay(100);
        }

        // The run is cancelled and then awaited, so the engine has stopped writing before the test
        // reads the database. Awaiting rethrows any failure of the run.
        await cancellationTokenSource.CancelAsync();
        await run;
        return engine;
    }

    private async Task<int> CountUpTimesAsync()
    {
        using var dbContext = CreateDbContext();
        // EnsureCreatedAsync lets the count work before the engine has made the schema. On an
        // existing database it leaves the tables as they are.
        await dbContext.Database.EnsureCreatedAsync();
        return await dbContext.NodeMetrics.CountAsync(metric => metric.Name == "Up time");
    }

    /// <summary>
    /// Writes the fixture's test MIB into Mibs/librenms-master/mibs and an empty
    /// last-downloaded.txt into Mibs, then returns the Mibs folder as the configured MibsFolder.
    /// </summary>
    private async Task<string> CreateMibsFolderAsync()
    {
        var mibs = Directory.CreateDirectory(Path.Combine(_folder, "Mibs", "librenms-master", "mibs"));
        await File.WriteAllTextAsync(Path.Combine(mibs.FullName, "DRAMEVO-TEST-MIB"), SnmpAgentFixture.TestMib);
        await File.WriteAllTextAsync(Path.Combine(_folder, "Mibs", "last-downloaded.txt"), string.Empty);
        return Path.Combine(_folder, "Mibs");
    }

    /// <summary>An API on loopback that refuses the agent's token, so the compiler gives up the download at once and compiles the shipped node types.</summary>
    private static HttpListener StartRefusingApi()
    {
        // Binding to port 0 lets the OS choose a free port. The probe is stopped so that
        // HttpListener can take that port.
        using var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var api = new HttpListener { Prefixes = { $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/" } };
        probe.Stop();
        api.Start();
        // Answers every request with 401 while the listener runs. The task is not awaited.
        _ = Task.Run(async () =>
        {
            while (api.IsListening)
            {
                var context = await api.GetContextAsync();
                context.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
                context.Response.Close();
            }
        });
        return api;
    }

    private NodeDbContext CreateDbContext()
        => new(new DbContextOptionsBuilder<NodeDbContext>().UseSqlite($"Data Source={Path.Combine(_folder, "nodes.db")}").Options);

    /// <summary>
    /// Cuts the time to the whole second as a UTC DateTimeOffset, the form the graph response's
    /// bucket keys are compared in. For example, 10:00:05.730 becomes 10:00:05.
    /// </summary>
    private static DateTimeOffset Second(DateTime timestampUtc)
        => new(timestampUtc.Ticks - timestampUtc.Ticks % TimeSpan.TicksPerSecond, TimeSpan.Zero);

    /// <summary>
    /// The engine writes its answer into ResponseScalar of the same request object. Tests that
    /// expect an error get it as an exception thrown from this call.
    /// </summary>
    private static async Task<JsonElement> ExecuteAsync(MonitorMagicEngine engine, string content)
    {
        var request = new AgentRequest { Type = AgentRequestType.MonitorMagic, Content = content };
        await engine.ExecuteRequestAsync(request, NullLogger.Instance, CancellationToken.None);
        return JsonDocument.Parse(request.ResponseScalar!).RootElement;
    }
}
