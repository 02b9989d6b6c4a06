/*
 * Starts a real snmpd for the SNMP tests and builds the agent's SnmpClient and MonitorMagicEngine
 * against it, one instance shared by every test class in the collection. InitializeAsync writes
 * the test MIB and IANA file first, then starts snmpd and waits until its log shows it listening,
 * and only then creates the client and the engine that wraps it. The constants go into snmpd.conf
 * and are also what the tests assert on. DisposeAsync stops snmpd before deleting the temporary
 * folder and the IANA file.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using DrameVo.Agent.Config;
using DrameVo.Agent.MonitorMagic;
using DrameVo.Agent.MonitorMagic.EF;
using DrameVo.Agent.MonitorMagic.ProvidedServices;
using DrameVo.Agent.MonitorMagic.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;

namespace DrameVo.Tests.Agent.Snmp;

/// <summary>
/// xUnit creates one SnmpAgentFixture for all classes marked with this collection name and runs
/// them one after another, so a single snmpd serves them all.
/// </summary>
[CollectionDefinition(Name)]
public class SnmpAgentCollection : ICollectionFixture<SnmpAgentFixture>
{
    public const string Name = "Agent SNMP";
}

/// <summary>
/// Debian's snmpd on a free loopback port (a v2c community and a v3 user with SHA and DES), a MIB folder holding
/// <see cref="TestMib"/>, a small IANA enterprise-numbers file in the current directory, and the agent's SnmpClient
/// and MonitorMagicEngine reading them.
/// </summary>
public sealed class SnmpAgentFixture : IAsyncLifetime
{
    public const string Community = "dramevo-test";
    public const string V3Username = "dramevo-monitor";
    public const string AuthPassword = "auth-pass-1234";
    public const string PrivPassword = "priv-pass-1234";
    public const string SysDescr = "DrameVo test agent";

    /// <summary>The system group of SNMPv2-MIB (RFC 3418) and a private subtree named from the root.</summary>
    public const string TestMib = """
        DRAMEVO-TEST-MIB DEFINITIONS ::= BEGIN
        IMPORTS MODULE-IDENTITY, OBJECT-TYPE, mib-2 FROM SNMPv2-SMI;
        system OBJECT IDENTIFIER ::= { mib-2 1 }
        sysDescr OBJECT-TYPE SYNTAX DisplayString (SIZE (0..255)) MAX-ACCESS read-only STATUS current
            DESCRIPTION "A textual description of the entity." ::= { system 1 }
        sysObjectID OBJECT-TYPE SYNTAX OBJECT IDENTIFIER MAX-ACCESS read-only STATUS current DESCRIPTION "Vendor id." ::= { system 2 }
        sysUpTime OBJECT-TYPE SYNTAX TimeTicks MAX-ACCESS read-only STATUS current DESCRIPTION "Up time." ::= { system 3 }
        sysContact OBJECT-TYPE SYNTAX DisplayString MAX-ACCESS read-write STATUS current DESCRIPTION "Contact." ::= { system 4 }
        sysName OBJECT-TYPE SYNTAX DisplayString MAX-ACCESS read-write STATUS current DESCRIPTION "Name." ::= { system 5 }
        sysLocation OBJECT-TYPE SYNTAX DisplayString MAX-ACCESS read-write STATUS current DESCRIPTION "Location." ::= { system 6 }
        -- named from the root, as SMIv1 modules do
        testInternet OBJECT IDENTIFIER ::= { iso org(3) dod(6) 1 }
        testPrivate OBJECT IDENTIFIER ::= { testInternet 4 }
        testEnterprises OBJECT IDENTIFIER ::= { testPrivate 1 }
        testModule MODULE-IDENTITY LAST-UPDATED "202601010000Z" ORGANIZATION "DrameVo tests" CONTACT-INFO "none"
            DESCRIPTION "A module for tests." ::= { testEnterprises 99999 }
        testCounter OBJECT-TYPE SYNTAX Counter32 MAX-ACCESS read-only STATUS current DESCRIPTION "A counter." ::= { testModule 1 }
        END
        """;

    /// <summary>
    /// Follows the IANA enterprise-numbers layout: a number at the left margin, then organisation,
    /// contact and email each indented further, with '&amp;' where '@' would be.
    /// </summary>
    private const string IanaEnterpriseNumbers = """
        PRIVATE ENTERPRISE NUMBERS
        0
          Reserved
            Internet Assigned Numbers Authority
              iana&iana.org
        8072
          net-snmp
            Wes Hardaker
              hardaker&users.sourceforge.net
        """;

    /// <summary>
    /// A fresh folder per fixture under the temp directory, holding the MIBs and snmpd's config,
    /// log and persistent state; DisposeAsync deletes it recursively.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "dramevo-snmp-" + Guid.NewGuid().ToString("N"));
    private Process? _snmpd;

    public int Port { get; private set; }

    /// <summary>A loopback address of its own on which snmpd also answers at the standard port 161, as a device does.</summary>
    public IPAddress DeviceAddress { get; } = IPAddress.Parse($"127.0.{Random.Shared.Next(1, 255)}.{Random.Shared.Next(1, 255)}");

    /// <summary>
    /// Set only by InitializeAsync, so it is null until then despite the non-nullable type.
    /// </summary>
    internal SnmpClient Client { get; private set; } = null!;

    internal MonitorMagicEngine Engine { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        var mibs = Directory.CreateDirectory(Path.Combine(_folder, "Mibs", "librenms-master", "mibs"));
        await File.WriteAllTextAsync(Path.Combine(mibs.FullName, "DRAMEVO-TEST-MIB"), TestMib);
        await File.WriteAllTextAsync(Path.Combine(_folder, "Mibs", "last-downloaded.txt"), string.Empty);
        // Written by relative path into the current directory, where DisposeAsync deletes it.
        await File.WriteAllTextAsync("iana-enterprise-numbers.txt", IanaEnterpriseNumbers);
        await StartSnmpdAsync();

        var options = Options.Create(new AgentConfiguration
        {
            ApiUrl = new Uri("http://127.0.0.1:1/"),
            ApiTokenName = "test",
            ApiTokenKey = "test",
            MonitorMagic = new MonitorMagicConfiguration { MibsFolder = Path.Combine(_folder, "Mibs") },
        });
        Client = new SnmpClient(options, NullLogger<SnmpClient>.Instance);
        await Client.InitializeAsync(CancellationToken.None);
        // The engine gets the same Client instance, so requests through Engine and direct Client
        // calls share one SnmpClient.
        Engine = new MonitorMagicEngine(options, new DbContextOptions<NodeDbContext>(),
            new AgentCompiler(options, NullLogger<AgentCompiler>.Instance), new PropertyTools(options), Client, NullLoggerFactory.Instance);
    }

    /// <summary>
    /// snmpd is killed and waited for before the folder is deleted, so it no longer writes its log
    /// or persistent files there.
    /// </summary>
    public Task DisposeAsync()
    {
        Client.Dispose();
        _snmpd?.Kill(entireProcessTree: true);
        _snmpd?.WaitForExit();
        _snmpd?.Dispose();
        Directory.Delete(_folder, recursive: true);
        File.Delete("iana-enterprise-numbers.txt");
        return Task.CompletedTask;
    }

    private async Task StartSnmpdAsync()
    {
        // Binding port 0 lets the OS choose a free UDP port; the probe closes at the end of the
        // block so snmpd can bind that number.
        using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            Port = ((IPEndPoint)probe.Client.LocalEndPoint!).Port;
        }

        var configFile = Path.Combine(_folder, "snmpd.conf");
        var logFile = Path.Combine(_folder, "snmpd.log");
        await File.WriteAllTextAsync(configFile, $"""
            agentAddress udp:127.0.0.1:{Port},udp:{DeviceAddress}:161
            rocommunity {Community} 127.0.0.1
            createUser {V3Username} SHA "{AuthPassword}" DES "{PrivPassword}"
            rouser {V3Username} priv
            sysDescr {SysDescr}
            sysName dramevo-test
            sysLocation test rack
            sysContact tests@example.invalid
            """);
        var startInfo = new ProcessStartInfo(File.Exists("/usr/sbin/snmpd") ? "/usr/sbin/snmpd" : "snmpd")
        {
            ArgumentList = { "-f", "-C", "-c", configFile, "-Lf", logFile },
            Environment = { ["SNMP_PERSISTENT_DIR"] = Path.Combine(_folder, "persist"), ["MIBS"] = string.Empty },
        };
        _snmpd = Process.Start(startInfo) ?? throw new InvalidOperationException("snmpd did not start.");

        // snmpd logs its version once it listens
        for (var attempt = 0; attempt < 100; attempt++)
        {
            var log = File.Exists(logFile) ? await File.ReadAllTextAsync(logFile) : string.Empty;
            if (log.Contains("NET-SNMP version", StringComparison.Ordinal))
            {
                return;
            }

            // An exited snmpd fails at once with its log as the message instead of waiting out
            // every attempt.
            if (_snmpd.HasExited)
            {
                throw new InvalidOperationException("snmpd stopped: " + log);
            }

            await Task.Delay(100);
        }

        throw new TimeoutException("snmpd did not start listening within 10 s.");
    }
}
