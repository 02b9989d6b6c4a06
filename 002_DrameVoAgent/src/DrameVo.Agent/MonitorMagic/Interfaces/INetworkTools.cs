using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;

namespace DrameVo.Agent.MonitorMagic.Interfaces
{
    /// <summary>
    /// Provided service for networking tasks.
    /// </summary>
    public interface INetworkTools
    {
        /// <summary>
        /// Gets all IP addresses on specified subnet.
        /// </summary>
        IEnumerable<IPAddress> GetIpAddresses(IPNetwork2 ipNetwork);
    }
}
