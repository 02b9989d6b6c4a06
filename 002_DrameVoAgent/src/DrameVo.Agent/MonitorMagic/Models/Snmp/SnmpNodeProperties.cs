using Lextm.SharpSnmpLib;
using DrameVo.Agent.MonitorMagic.Interfaces;
using System;

namespace DrameVo.Agent.MonitorMagic.Models.Snmp
{
    /// <summary>
    /// Version can only be set from inside this assembly.
    /// </summary>
    public class SnmpNodeProperties
    {
        /// <summary>
        /// The SNMP protocol version.
        /// </summary>
        public VersionCode Version { get; internal set; }
    }
}
