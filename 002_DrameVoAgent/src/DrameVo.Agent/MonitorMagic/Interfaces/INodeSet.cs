using Microsoft.Extensions.Logging;
using DrameVo.Data;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using DrameVo.Agent.MonitorMagic.ProvidedServices;

namespace DrameVo.Agent.MonitorMagic.Interfaces
{
    /// <summary>
    /// An interface for a collection of nodes.
    /// </summary>
    public interface INodeSet
    {
        ILogger Logger { get; }

        string ChildNodeType { get; }

        /// <summary>
        /// Returns NodeProperty&lt;TProperty&gt; rather than the bare value, unlike
        /// INodeContext.GetRequiredProperty.
        /// </summary>
        Task<NodeProperty<TProperty>> GetRequiredPropertyAsync<TProperty>(string propertyName, CancellationToken cancellationToken);

        /// <summary>
        /// Retrieve the identifiers of the child nodes.
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns>A collection of child identifiers.</returns>
        Task<List<string>> GetChildIdentifiersAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Add a new child node to this node.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="identifier"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <param name="nodeProperties"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task AddChildAsync<T>(string identifier, string name, string description, Dictionary<string, NodePropertyBase> nodeProperties, CancellationToken cancellationToken) 
            where T : IAgentNode;

        /// <summary>
        /// Children are addressed by identifier string, the same kind of value
        /// GetChildIdentifiersAsync returns.
        /// </summary>
        Task RemoveChildAsync(string nodeIdentifier, CancellationToken cancellationToken);

        /// <summary>
        /// Async counterpart of INodeContext.GetRequiredService, with the same ProvidedService
        /// constraint.
        /// </summary>
        Task<T> GetProvidedServiceAsync<T>() where T : ProvidedService;
    }
}
