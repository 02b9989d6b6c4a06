using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace DrameVo.Agent.MonitorMagic.Interfaces
{
    /// <summary>
    /// Network helpers for probing hosts: list the addresses of an IPNetwork2, then ping each one,
    /// by default with a 1,000 ms timeout and 32-byte payload.
    /// </summary>
    public interface INetworkTools
    {
        /// <summary>
        /// Enumerate IP addresses in an IP Network
        /// </summary>
        /// <returns>Enumerated IP addresses</returns>
        IEnumerable<IPAddress> GetIpAddresses(IPNetwork2 ipNetwork);

        /// <summary>
        /// Ping an IP address.
        /// </summary>
        /// <param name="ipAddress">The IP Address to ping.</param>
        /// <param name="timeoutMs">Timeout in milliseconds.</param>
        /// <param name="payloadSize">Size of the ping payload in bytes.</param>
        /// <returns>An instance of the <see cref="PingReply"/> class which describes the result of the operation.</returns>
        Task<PingReply> PingAsync(IPAddress ipAddress, int timeoutMs = 1_000, uint payloadSize = 32);
    }
}
