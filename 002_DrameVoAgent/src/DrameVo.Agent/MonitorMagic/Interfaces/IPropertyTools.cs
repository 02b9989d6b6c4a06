using DrameVo.Data;
using System.Collections.Generic;

namespace DrameVo.Agent.MonitorMagic.Interfaces
{
    /// <summary>
    /// Provided service for node property functionality.
    /// </summary>
    public interface IPropertyTools
    {
        /// <summary>
        /// Returns every configured property, keyed by property name.
        /// </summary>
        IReadOnlyDictionary<string, NodePropertyBase> GetRootNodeProperties();
    }
}
