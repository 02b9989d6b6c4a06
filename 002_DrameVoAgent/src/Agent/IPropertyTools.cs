/*
 * Declares lookups over node properties: the root node's property map, and typed reads by property
 * name, one of them through a JSON document.
 */
using DrameVo.Data;
using System.Collections.Generic;

namespace DrameVo.Agent.MonitorMagic.Interfaces
{
    public interface IPropertyTools
    {
        IReadOnlyDictionary<string, NodePropertyBase> GetRootNodeProperties();

        T GetRequired<T>(string propertyName);

        T GetRequiredJsonDocument<T>(string propertyName);
    }
}
