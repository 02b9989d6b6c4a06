using DrameVo.Agent.MonitorMagic.Interfaces;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace DrameVo.Agent.MonitorMagic.ProvidedServices
{
    /// <summary>
    /// Provided service for networking tasks.
    /// </summary>
    public class NetworkTools : ProvidedService, INetworkTools
    {
        /// <summary>
        /// Gets all IP addresses on specified subnet.
        /// </summary>
        public IEnumerable<IPAddress> GetIpAddresses(IPNetwork2 ipNetwork)
        {
            // This is an iterator method, so the null check runs only when enumeration starts, not
            // at the call.
            ArgumentNullException.ThrowIfNull(ipNetwork);

            // Filter.Usable leaves out the network and broadcast addresses, so a /24 yields 254
            // addresses.
            foreach (var ipAddress in ipNetwork.ListIPAddress(Filter.Usable))
            {
                yield return ipAddress;
            }
        }

        /// <summary>
        /// Pings an IP address.
        /// </summary>
        public async Task<PingReply> PingAsync(IPAddress ipAddress, int timeoutMs = 1_000, uint payloadSize = 32)
        {
            ArgumentNullException.ThrowIfNull(ipAddress);

            using var ping = new Ping();
            // The payload is payloadSize zero bytes. Ping is disposed only after the reply or the
            // timeout.
            return await ping.SendPingAsync(ipAddress, timeoutMs, new byte[payloadSize]).ConfigureAwait(false);
        }
    }
}
