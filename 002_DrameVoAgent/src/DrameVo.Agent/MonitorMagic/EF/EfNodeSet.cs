/*
 * Stores and reads one node's properties and child nodes in an EF Core database, and builds tool
 * objects from those properties. Each public method opens its own short-lived NodeDbContext from
 * the shared options, so no change tracking carries over between calls. The only state kept is the
 * node id, the SNMP client and the logger. A property lookup checks the node first and then walks
 * up parent links for properties marked as inheritable. Children are matched by this node as
 * parent and by the full type name of T. GetProvidedServiceAsync reuses the property lookup to
 * collect the address and credentials that SNMP tools need.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Net;
using System.Text.Json;
using DrameVo.Agent.Exceptions;
using DrameVo.Agent.MonitorMagic.Extensions;
using DrameVo.Agent.MonitorMagic.Interfaces;
using DrameVo.Agent.MonitorMagic.Models;
using DrameVo.Agent.MonitorMagic.ProvidedServices;
using DrameVo.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace DrameVo.Agent.MonitorMagic.EF;

internal class EfNodeSet<T> : INodeSet
{
    /// <summary>
    /// Case-insensitive matching lets credential JSON keys bind to SnmpCredentials members whatever
    /// their casing.
    /// </summary>
    private static readonly JsonSerializerOptions _jsonSerializerOptions = new() { PropertyNameCaseInsensitive = true };
    private readonly DbContextOptions<NodeDbContext> _nodeDbContextOptions;
    private readonly ISnmpClient _snmpClient;
    private readonly Guid _nodeId;

    public EfNodeSet(
        DbContextOptions<NodeDbContext> nodeDbContextOptions,
        ISnmpClient snmpClient,
        Guid nodeId,
        ILoggerFactory loggerFactory)
    {
        _nodeDbContextOptions = nodeDbContextOptions;
        _snmpClient = snmpClient;
        _nodeId = nodeId;
        Logger = loggerFactory.CreateLogger<EfNodeSet<T>>();
    }

    /// <summary>
    /// Used both as the type written on new children and as the filter when matching existing
    /// children, so the two always agree for a given T.
    /// </summary>
    public string ChildNodeType => typeof(T).FullName ?? throw new InvalidOperationException();
    public ILogger Logger { get; }

    /// <summary>
    /// Lookup order: a property on this node with any inheritance setting, then one on the parent
    /// marked Descendants or ChildOnly, then one further up marked Descendants only. For example, a
    /// grandparent's ChildOnly "IP address" is not seen from here, but its Descendants one is.
    /// </summary>
    public async Task<NodeProperty<TProperty>> GetRequiredPropertyAsync<TProperty>(string propertyName, CancellationToken cancellationToken)
    {
        using var nodeDbContext = new NodeDbContext(_nodeDbContextOptions);
        var nodeProperty = await nodeDbContext.NodeProperties
                .AsNoTracking()
                .FirstOrDefaultAsync(np => np.NodeId == _nodeId && np.Name == propertyName, cancellationToken)
                .ConfigureAwait(false);

        if (nodeProperty == null)
        {
            // Now try an inherited property, if any, from up the tree of this node.
            var node = await nodeDbContext.Nodes.AsNoTracking().FirstOrDefaultAsync(n => n.Id == _nodeId, cancellationToken).ConfigureAwait(false)
                ?? throw new InvalidOperationException("Node not found");
            // For a root node, ParentId equals its own Id, so this checks the node itself again;
            // any own property was already found above, so the walk ends with null.
            nodeProperty = await GetInheritedPropertyFromNodeOrItsAncestors<TProperty>(node.ParentId, nodeDbContext, propertyName, true, cancellationToken).ConfigureAwait(false);
        }

        if (nodeProperty == null)
        {
            throw new PropertyNotFoundException<TProperty>(propertyName, _nodeId);
        }

        // The as-cast yields null when the stored property converts to a different value type, and
        // that becomes a type error naming the stored type rather than a not-found error.
        return nodeProperty.ToNodeProperty<TProperty>() as NodeProperty<TProperty>
            ?? throw new PropertyTypeException<TProperty>(propertyName, nodeProperty.Type);
    }

    /// <summary>
    /// Walks upward one level per call, with two queries per level. It stops at a match or at a
    /// node that is its own parent. A missing ancestor id throws instead of returning null.
    /// </summary>
    private async Task<NodePropertyEntity?> GetInheritedPropertyFromNodeOrItsAncestors<TProperty>(Guid nodeId, NodeDbContext nodeDbContext, string propertyName, bool isDirectChild, CancellationToken cancellationToken)
    {
        var node = await nodeDbContext.Nodes.FirstOrDefaultAsync(n => n.Id == nodeId, cancellationToken).ConfigureAwait(false);
        if (node == null)
        {
            throw new InvalidOperationException("Node not found");
        }

        // ChildOnly counts only when the caller is a direct child; from the second level up, only
        // Descendants properties pass on.
        var nodeProperty = isDirectChild
            ? await nodeDbContext.NodeProperties.AsNoTracking().FirstOrDefaultAsync(np => np.NodeId == nodeId && np.Name == propertyName && (np.Inheritance == NodePropertyInheritanceType.Descendants || np.Inheritance == NodePropertyInheritanceType.ChildOnly), cancellationToken).ConfigureAwait(false)
            : await nodeDbContext.NodeProperties.AsNoTracking().FirstOrDefaultAsync(np => np.NodeId == nodeId && np.Name == propertyName && np.Inheritance == NodePropertyInheritanceType.Descendants, cancellationToken).ConfigureAwait(false);

        if (nodeProperty == null)
        {
            // If no inherited property found here, traverse up the tree
            var hasParent = node.Id != node.ParentId;
            // A root is marked by ParentId pointing to its own Id, not by a null parent.
            if (!hasParent)
            {
                // No more parents to traverse.
                return null;
            }

            return await GetInheritedPropertyFromNodeOrItsAncestors<TProperty>(node.ParentId, nodeDbContext, propertyName, false, cancellationToken).ConfigureAwait(false);
        }

        return nodeProperty;
    }

    /// <summary>
    /// The checks run before any database access. The limits are 100 characters for the identifier,
    /// 1000 for the name and 2000 for the description. A null description passes, but a null or
    /// blank identifier or name throws.
    /// </summary>
    public async Task AddChildAsync<TChild>(string identifier, string name, string description, Dictionary<string, NodePropertyBase> nodeProperties, CancellationToken cancellationToken)
        where TChild : IAgentNode
    {
        if (string.IsNullOrWhiteSpace(identifier))
        {
            throw new InvalidOperationException("Identifier is required");
        }

        if (string.IsNullOrWhiteSpace(name))
        {
            throw new InvalidOperationException("Name is required");
        }

        if (identifier.Length > 100)
        {
            throw new InvalidOperationException("Identifier is too long");
        }

        if (name.Length > 1000)
        {
            throw new InvalidOperationException("Name is too long");
        }

        if (description?.Length > 2000)
        {
            throw new InvalidOperationException("Description is too long");
        }

        using var nodeDbContext = new NodeDbContext(_nodeDbContextOptions);

        // Uniqueness is per parent, type and identifier, so the same identifier may exist under
        // this parent for a different child type.
        var existingChildNode = await nodeDbContext.Nodes
            .FirstOrDefaultAsync(n => n.ParentId == _nodeId && n.Type == ChildNodeType && n.Identifier == identifier, cancellationToken)
            .ConfigureAwait(false);
        if (existingChildNode != null)
        {
            throw new InvalidOperationException($"Node with parent node={_nodeId}, type={ChildNodeType} and identifier={identifier} already exists");
        }

        var childNode = new NodeEntity
        {
            Name = name,
            Identifier = identifier,
            Description = description,
            ParentId = _nodeId,
            Type = typeof(T).FullName
        };
        nodeDbContext.Nodes.Add(childNode);

        // The node is saved first so that childNode.Id holds its key before the property rows are
        // built against it.
        await nodeDbContext.SaveChangesAsync(cancellationToken).ConfigureAwait(false);

        var childNodeProperties = nodeProperties.ToNodeProperties(childNode.Id);
        nodeDbContext.NodeProperties.AddRange(childNodeProperties);
        await nodeDbContext.SaveChangesAsync(cancellationToken).ConfigureAwait(false);

        // Only property names are logged, not their values.
        Logger.LogInformation("DB: Added child node:\nParentId:    {ParentId}\nIdentifier:  {Identifier}\nName:        {Name}\nDescription: {Description}\nType:        {Type}\nProperties:\n{Properties}", childNode.ParentId, childNode.Identifier, childNode.Name, childNode.Description, childNode.Type, string.Join('\n', childNodeProperties.Select(np => $"    {np.Name}")));
    }

    /// <summary>
    /// Matches on parent and identifier without filtering by ChildNodeType, so it takes the first
    /// child with that identifier of any type.
    /// </summary>
    public async Task RemoveChildAsync(string nodeIdentifier, CancellationToken cancellationToken)
    {
        using var nodeDbContext = new NodeDbContext(_nodeDbContextOptions);
        var nodeEntity = await nodeDbContext.Nodes
            .FirstOrDefaultAsync(n => n.ParentId == _nodeId && n.Identifier == nodeIdentifier, cancellationToken)
            .ConfigureAwait(false)
            ?? throw new InvalidOperationException($"Node with identifier {nodeIdentifier} not found");

        nodeDbContext.Nodes.Remove(nodeEntity);
        await nodeDbContext.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
    }

    public async Task<List<string>> GetChildIdentifiersAsync(CancellationToken cancellationToken)
    {
        using var nodeDbContext = new NodeDbContext(_nodeDbContextOptions);

        // The Id != ParentId test drops a root node, which is recorded as its own parent.
        return await nodeDbContext.Nodes
            .Where(n => n.ParentId == _nodeId && n.Id != n.ParentId && n.Type == ChildNodeType)
            .Select(n => n.Identifier)
            .ToListAsync(cancellationToken)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Chooses the tool by comparing the requested type's full name. NetworkTools needs no node
    /// data. SnmpTools resolves "IP address" and "SNMP credentials" through the inherited-property
    /// lookup, so they may come from an ancestor. These lookups cannot be cancelled because they
    /// pass CancellationToken.None.
    /// </summary>
    public async Task<TService> GetProvidedServiceAsync<TService>() where TService : ProvidedService
    {
        switch (typeof(TService).FullName)
        {
            case "DrameVo.Agent.MonitorMagic.ProvidedServices.NetworkTools":
                return new NetworkTools() as TService
                    ?? throw new ServiceNotFoundException<TService>();

            case "DrameVo.Agent.MonitorMagic.ProvidedServices.SnmpTools":
                // Get IP Address
                var ipAddress = await GetRequiredPropertyAsync<IPAddress>("IP address", CancellationToken.None);

                // Get SNMP credentials
                var snmpCredentialsProperty = await GetRequiredPropertyAsync<JsonDocument>("SNMP credentials", CancellationToken.None);
                SnmpCredentials snmpCredentials;
                try
                {
                    // The stored JsonDocument is turned back into raw text and deserialized. A
                    // literal null or malformed JSON surfaces as PropertyNotFoundException, so
                    // callers see missing credentials rather than a parse error.
                    snmpCredentials = JsonSerializer.Deserialize<SnmpCredentials>(snmpCredentialsProperty.Value.RootElement.GetRawText(), _jsonSerializerOptions)
                        ?? throw new PropertyNotFoundException<SnmpCredentials>("SNMP credentials", _nodeId);
                }
                catch (JsonException)
                {
                    throw new PropertyNotFoundException<SnmpCredentials>("SNMP credentials", _nodeId);
                }

                // The as-cast fails only if another TService type shares this full name, which is
                // reported as a missing service.
                return new SnmpTools(ipAddress.Value, snmpCredentials, _snmpClient) as TService
                    ?? throw new ServiceNotFoundException<TService>();
            default:
                throw new ServiceNotFoundException<TService>();
        }
    }
}
