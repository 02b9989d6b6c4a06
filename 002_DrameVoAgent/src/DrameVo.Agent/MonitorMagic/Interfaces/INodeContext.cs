/*
 * Contract that gives node code access to the agent. It provides a logger, node storage (add,
 * fetch by id, list, remove and children), property reads by name in plain, try, required and JSON
 * forms, node sets filtered by type, provided services and metric storage. InitializeAsync and
 * DeleteDatabaseAsync manage the store itself. CreateNew builds a context from a given property
 * dictionary.
 */
using DrameVo.Data;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using DrameVo.Agent.MonitorMagic.ProvidedServices;

namespace DrameVo.Agent.MonitorMagic.Interfaces
{
    public interface INodeContext
    {
        ILogger Logger { get; }

        Task AddNodeAsync(NodeEntity newNode, CancellationToken cancellationToken);

        INodeContext CreateNew(IReadOnlyDictionary<string, NodePropertyBase> dictionary);

        Task DeleteDatabaseAsync(CancellationToken cancellationToken);

        Task<IReadOnlyCollection<NodeEntity>> GetAllNodesAsync(CancellationToken cancellationToken);

        Task<NodeEntity> GetNodeByIdAsync(Guid newNodeId, CancellationToken cancellationToken);

        IReadOnlyDictionary<string, NodePropertyBase> GetNodeProperties();

        bool TryGetProperty<T>(string propertyName, out T value);

        T GetRequiredProperty<T>(string propertyName);

        T GetRequiredJsonProperty<T>(string propertyName);

        Task InitializeAsync(bool deleteDatabase, CancellationToken cancellationToken);

        Task RemoveNodeAsync(Guid id, CancellationToken cancellationToken);

        /// <summary>
        /// Get a NodeSet with a type restriction
        /// </summary>
        /// <param name="type"></param>
        /// <param name="nodeId">The calling node.</param>
        /// <param name="requiredProperties"></param>
        /// <returns></returns>
        INodeSet GetNodeSet(Type type, Guid nodeId, IReadOnlyCollection<string> requiredProperties);

        /// <summary>
        /// Only types derived from ProvidedService can be requested.
        /// </summary>
        T GetRequiredService<T>() 
            where T : ProvidedService;

        /// <summary>
        /// Metrics are passed as name-to-value pairs, with each value typed as Object.
        /// </summary>
        Task StoreMetricsAsync(IReadOnlyDictionary<string, Object> dictionary, CancellationToken cancellationToken);

        /// <summary>
        /// Gets all of the property entities (including their ancestors) of a node.
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<IReadOnlyDictionary<string, NodePropertyEntity>> GetAllNodePropertyEntitiesAsync(Guid nodeId, CancellationToken cancellationToken);

        Task<IReadOnlyList<NodeEntity>> GetChildNodesAsync(Guid nodeId, CancellationToken cancellationToken);
    }
}
