/*
 * Keeps one child node per address in the parent's address list and measures each child.
 * UpdateChildrenAsync adds a child for each new address, carrying that address as a local
 * property, and removes children whose address is gone. RunAsync reads that property, stores the
 * ping metrics, then stores the SNMP answer as Up time when one comes back.
 */
using System.Globalization;
using System.Net;
using System.Net.NetworkInformation;
using DrameVo.Agent.MonitorMagic.Interfaces;
using DrameVo.Agent.MonitorMagic.Models;
using DrameVo.Agent.MonitorMagic.ProvidedServices;

namespace NodeTypes;

/// <summary>
/// A device under the agent, one per address in the agent's "IP addresses" property, pinged and asked its SNMP sysUpTime.
/// </summary>
public class Device : IAgentNode
{
    public const string IpAddressesProperty = "IP addresses";
    public const string IpAddressProperty = "IP address";

    /// <summary>
    /// Metric keys and types must match what RunAsync stores: bool for Reachable, and long for both
    /// times.
    /// </summary>
    public static NodeTypeMetadata Metadata { get; } = new()
    {
        Description = "Device",
        ParentNodeTypes = ["NodeTypes.Agent"],
        IconCssClass = "fa-network-wired",
        Plurality = NodePlurality.ZeroOrMore,
        RequiredDiscoveryProperties = [IpAddressesProperty],
        Metrics = new Dictionary<string, NodeMetricBase>
        {
            ["Reachable"] = new NodeMetric<bool> { Description = "Whether the device answers a ping", MetricType = NodeMetricType.State, Unit = string.Empty, Thresholds = [] },
            ["Round trip time"] = new NodeMetric<long> { Description = "The ping's round trip time", MetricType = NodeMetricType.Scalar, Unit = Units.Milliseconds, Thresholds = [] },
            ["Up time"] = new NodeMetric<long> { Description = "The SNMP sysUpTime", MetricType = NodeMetricType.Scalar, Unit = Units.Milliseconds, Thresholds = [] }
        },
        DiscoveryPeriodicity = TimeSpan.FromHours(1)
    };

    public static async Task UpdateChildrenAsync(INodeSet nodeSet, CancellationToken cancellationToken)
    {
        var ipAddresses = (await nodeSet.GetRequiredPropertyAsync<List<string>>(IpAddressesProperty, cancellationToken)).Value;
        var childIdentifiers = await nodeSet.GetChildIdentifiersAsync(cancellationToken);
        foreach (var ipAddress in ipAddresses.Except(childIdentifiers))
        {
            var properties = new Dictionary<string, NodePropertyBase>
            {
                [IpAddressProperty] = new NodeProperty<string> { Value = ipAddress, Inheritance = NodePropertyInheritanceType.Local, InheritanceChildType = string.Empty, Unit = string.Empty, Description = "The device's IP address" }
            };
            await nodeSet.AddChildAsync<Device>(ipAddress, ipAddress, "Device at " + ipAddress, properties, cancellationToken);
        }
        // Every child added above is in the address list, so none of them is removed in the same
        // pass.
        foreach (var childIdentifier in childIdentifiers.Except(ipAddresses))
        {
            await nodeSet.RemoveChildAsync(childIdentifier, cancellationToken);
        }
    }

    public static async Task RunAsync(INodeContext context, CancellationToken cancellationToken)
    {
        // IPAddress.Parse throws on a malformed address, so no metric is stored in that case.
        var pingReply = await context.GetRequiredService<NetworkTools>().PingAsync(IPAddress.Parse(context.GetRequiredProperty<string>(IpAddressProperty)));
        // These are stored first so the ping results are kept even if the SNMP step times out or
        // fails.
        await context.StoreMetricsAsync(new Dictionary<string, object>
        {
            ["Reachable"] = pingReply.Status == IPStatus.Success,
            ["Round trip time"] = pingReply.RoundtripTime
        }, cancellationToken);

        // A device that drops SNMP packets would otherwise hold up the measurements of every node.
        using var snmpCancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        snmpCancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(5));
        var upTime = await context.GetRequiredService<SnmpTools>().GetAsync("1.3.6.1.2.1.1.3.0", snmpCancellationTokenSource.Token);
        // Without an answer, no Up time is stored for this run.
        if (upTime is not null)
        {
            // TimeSpan text such as 1.02:03:04 gives 93,784,000 ms; the cast drops the
            // sub-millisecond fraction of the double.
            await context.StoreMetricsAsync(new Dictionary<string, object>
            {
                ["Up time"] = (long)TimeSpan.Parse(upTime.Value, CultureInfo.InvariantCulture).TotalMilliseconds
            }, cancellationToken);
        }
    }
}
