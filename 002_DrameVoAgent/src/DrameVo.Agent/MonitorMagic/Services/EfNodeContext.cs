/*
 * Gives monitoring code access to one node's properties and to the node database. Every database
 * call opens its own NodeDbContext from the shared options and disposes it when the call ends.
 * InitializeAsync must run first: it resets or creates the database, brings its schema up to date
 * and initializes the SNMP client. Property reads use only the in-memory dictionary passed at
 * construction. GetAllNodePropertyEntitiesAsync builds such a dictionary from the database by
 * walking up the parent chain. CreateNew and GetNodeSet pass the same database options, logger
 * factory and SNMP client to the contexts and node sets they create.
 */
using DrameVo.Agent.Config;
using DrameVo.Agent.MonitorMagic.EF;
using DrameVo.Agent.MonitorMagic.Interfaces;
using DrameVo.Agent.MonitorMagic.Models;
using DrameVo.Agent.MonitorMagic.ProvidedServices;
using DrameVo.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Net;
using System.Text.Json;

namespace DrameVo.Agent.MonitorMagic.Services;

/// <summary>
/// DB context management class which creates wraps a connection to a local database and the logic against it.
/// </summary>
internal class EfNodeContext : INodeContext
{
	/// <summary>
	/// Case-insensitive matching lets JSON property names differ in casing from the members of the
	/// target type; static, so all instances share one options object.
	/// </summary>
	private static readonly JsonSerializerOptions jsonSerializerOptions = new() { PropertyNameCaseInsensitive = true };
	private readonly IOptions<AgentConfiguration> agentConfigurationOptions;
	private readonly IAgentNode node;
	private readonly ILoggerFactory loggerFactory;
	private readonly ISnmpClient snmpClient;
	private readonly IReadOnlyDictionary<string, NodePropertyBase> nodeProperties;
	/// <summary>
	/// Passed unchanged to every NodeDbContext this class opens and to each node set and context it
	/// creates.
	/// </summary>
	private readonly DbContextOptions<NodeDbContext>? nodeDbContextOptions;
	/// <summary>
	/// Identifies the node that StoreMetricsAsync writes rows for; the single-argument CreateNew
	/// keeps it.
	/// </summary>
	private readonly Guid nodeId;

	/// <summary>
	/// Initializes a new instance of the <see cref="EfNodeContext"/> class.
	/// </summary>
	public EfNodeContext(
		IOptions<AgentConfiguration> agentConfigurationOptions,
		IAgentNode node,
		ILoggerFactory loggerFactory,
		ISnmpClient snmpClient,
		IReadOnlyDictionary<string, NodePropertyBase> properties,
		DbContextOptions<NodeDbContext>? nodeDbContextOptions,
		Guid nodeId)
	{
		this.agentConfigurationOptions = agentConfigurationOptions;
		this.node = node;
		this.loggerFactory = loggerFactory;
		this.snmpClient = snmpClient;
		this.nodeProperties = properties;
		this.nodeDbContextOptions = nodeDbContextOptions;
		this.nodeId = nodeId;

		Logger = this.loggerFactory.CreateLogger<EfNodeContext>();
	}

	/// <inheritdoc />
	public ILogger Logger { get; }

	/// <inheritdoc />
	public async Task InitializeAsync(bool deleteDatabase, CancellationToken cancellationToken)
	{
		using NodeDbContext nodeDbContext = new NodeDbContext(nodeDbContextOptions);

		// Deleting before EnsureCreatedAsync makes the following steps start from an empty
		// database.
		if (deleteDatabase)
		{
			await nodeDbContext.EnsureDeletedAsync(cancellationToken).ConfigureAwait(false);
		}

		// For a ConnectionId of 42 the D12 format gives 00000000-0000-0000-0000-000000000042; a
		// value needing more than 12 digits would not parse as a GUID.
		await nodeDbContext.EnsureCreatedAsync(
			Guid.Parse($"00000000-0000-0000-0000-{agentConfigurationOptions.Value.ConnectionId:D12}"),
			cancellationToken).ConfigureAwait(false);

		// Migration runs after creation so it works on an existing schema; the SNMP client is
		// initialized only once the database is ready.
		await nodeDbContext.EnsureMigratedAsync(Logger, cancellationToken).ConfigureAwait(false);
		await snmpClient.InitializeAsync(cancellationToken).ConfigureAwait(false);
	}

	/// <inheritdoc />
	public INodeContext CreateNew(IReadOnlyDictionary<string, NodePropertyBase> properties)
	{
		// Keeps this context's node id and replaces only the property dictionary.
		return CreateNew(nodeId, properties);
	}

	/// <summary>
	/// Creates the context of the node with the given id and properties.
	/// </summary>
	internal INodeContext CreateNew(Guid newNodeId, IReadOnlyDictionary<string, NodePropertyBase> properties)
	{
		return new EfNodeContext(agentConfigurationOptions, node, loggerFactory, snmpClient, properties, nodeDbContextOptions, newNodeId);
	}

	/// <inheritdoc />
	public bool TryGetProperty<T>(string propertyName, out T value)
	{
		if (!nodeProperties.TryGetValue(propertyName, out NodePropertyBase? nodeProperty))
		{
			value = default!;
			return false;
		}

		// The stored property must be exactly NodeProperty<T>; a property stored under any other
		// generic argument fails this test.
		if (nodeProperty is not NodeProperty<T> typedProperty)
		{
			if (typeof(T).Name == typeof(IPAddress).Name)
			{
				if (nodeProperty is NodeProperty<string> stringProperty)
				{
					if (IPAddress.TryParse(stringProperty.Value, out IPAddress? ipAddress))
					{
						value = (T)(object)ipAddress;
						return true;
					}
				}
			}

			value = default!;
			return false;
		}

		value = typedProperty.Value;
		return true;
	}

	/// <inheritdoc />
	public T GetRequiredProperty<T>(string propertyName)
	{
		// A missing property and one stored under a different type both end in this exception.
		if (!TryGetProperty(propertyName, out T? value))
		{
			throw new InvalidOperationException($"Property {propertyName} not found on node.");
		}

		return value;
	}

	/// <summary>
	/// Gets a required property that contains the serialized JSON of T and returns T
	/// </summary>
	public T GetRequiredJsonProperty<T>(string propertyName)
	{
		// The property must be stored as a JsonDocument; its root text is deserialized again into
		// T, and a JSON null root makes Deserialize return null and throw below.
		string jsonString = GetRequiredProperty<JsonDocument>(propertyName).RootElement.GetRawText()
			?? throw new InvalidOperationException($"Could not fetch json document for property {propertyName}");
		return JsonSerializer.Deserialize<T>(jsonString, jsonSerializerOptions)
			?? throw new InvalidOperationException($"Could not parse json document for property {propertyName}");
	}

	/// <inheritdoc />
	public async Task AddNodeAsync(NodeEntity newNode, CancellationToken cancellationToken)
	{
		using NodeDbContext storageDbContext = new NodeDbContext(nodeDbContextOptions);

		storageDbContext.Nodes.Add(newNode);
		await storageDbContext.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
	}

	/// <inheritdoc />
	public async Task<NodeEntity?> GetNodeByIdAsync(Guid newNodeId, CancellationToken cancellationToken)
	{
		using NodeDbContext nodeDbContext = new NodeDbContext(nodeDbContextOptions);

		// Untracked read; returns null when no node has that id.
		return await nodeDbContext.Nodes
				.AsNoTracking()
				.FirstOrDefaultAsync(n => n.Id == newNodeId, cancellationToken).ConfigureAwait(false);
	}

	/// <inheritdoc />
	public async Task RemoveNodeAsync(Guid id, CancellationToken cancellationToken)
	{
		using NodeDbContext nodeDbContext = new NodeDbContext(nodeDbContextOptions);

		// Deletes in the database without loading the entity; an unknown id deletes nothing and
		// does not throw.
		await nodeDbContext.Nodes.Where(n => n.Id == id).ExecuteDeleteAsync(cancellationToken).ConfigureAwait(false);
	}

	/// <inheritdoc />
	public async Task<IReadOnlyCollection<NodeEntity>> GetAllNodesAsync(CancellationToken cancellationToken)
	{
		using NodeDbContext nodeDbContext = new NodeDbContext(nodeDbContextOptions);

		// Oldest nodes come first.
		return await nodeDbContext.Nodes.OrderBy(node => node.CreatedDateTimeUtc).ToListAsync(cancellationToken).ConfigureAwait(false);
	}

	/// <inheritdoc />
	public async Task DeleteDatabaseAsync(CancellationToken cancellationToken)
	{
		using NodeDbContext nodeDbContext = new NodeDbContext(nodeDbContextOptions);
		await nodeDbContext.Database.EnsureDeletedAsync(cancellationToken).ConfigureAwait(false);
	}

	/// <inheritdoc />
	public INodeSet GetNodeSet(Type childNodeType, Guid parentNodeId, IReadOnlyCollection<string> requiredProperties)
	{
		// Closes EfNodeSet over the runtime child type; Activator needs a constructor taking
		// options, SNMP client, parent id and logger factory in this order.
		var type = typeof(EfNodeSet<>).MakeGenericType(childNodeType);
		return (Activator.CreateInstance(type, nodeDbContextOptions, snmpClient, parentNodeId, loggerFactory) as INodeSet) ?? throw new InvalidOperationException("Could not create NodeSet");
	}

	/// <inheritdoc />
	public TService GetRequiredService<TService>() where TService : ProvidedService
	{
		// Services are chosen by simple type name. SnmpTools needs an "IP address" string property
		// and the JSON credentials property, so a missing property throws here.
		TService? service = typeof(TService).Name switch
		{
			"NetworkTools" => new NetworkTools() as TService,
			"SnmpTools" => new SnmpTools(
				IPAddress.Parse(GetRequiredProperty<string>("IP address")),
				GetRequiredJsonProperty<SnmpCredentials>(SnmpCredentials.SnmpCredentialsProperty),
				snmpClient) as TService,
			_ => throw new InvalidOperationException($"Service {typeof(TService).FullName} not found"),
		};

		// The as-cast yields null when a type with a matching name is not the one built above,
		// which ends in this exception.
		return service ?? throw new InvalidOperationException($"Could not construct Provided Service {typeof(TService).Name}");
	}

	/// <inheritdoc />
	public IReadOnlyDictionary<string, NodePropertyBase> GetNodeProperties()
		=> nodeProperties;

	/// <summary>
	/// Returns null when no discovery has been recorded for this parent and child type pair.
	/// </summary>
	internal async Task<NodeDiscoveryEntity?> GetNodeDiscoveryAsync(Guid parentNodeId, string childNodeType, CancellationToken cancellationToken)
	{
		using NodeDbContext nodeDbContext = new NodeDbContext(nodeDbContextOptions);

		return await nodeDbContext.NodeDiscoveries
				.FirstOrDefaultAsync(
					nd => nd.ParentNodeId == parentNodeId && nd.ChildNodeType == childNodeType, cancellationToken).ConfigureAwait(false);
	}

	/// <summary>
	/// Records that the children of the given type were discovered under the parent node now.
	/// </summary>
	internal async Task StoreNodeDiscoveryAsync(Guid parentNodeId, string childNodeType, NodeDiscoveryResult result, string details, CancellationToken cancellationToken)
	{
		using NodeDbContext nodeDbContext = new NodeDbContext(nodeDbContextOptions);

		// Upsert: reuses the row for the parent and child type pair, or adds a tracked new one;
		// the field assignments below then apply in both cases, so LastDiscoveryUtc never keeps
		// its default.
		NodeDiscoveryEntity nodeDiscovery = await nodeDbContext.NodeDiscoveries
				.FirstOrDefaultAsync(nd => nd.ParentNodeId == parentNodeId && nd.ChildNodeType == childNodeType, cancellationToken).ConfigureAwait(false)
			?? nodeDbContext.NodeDiscoveries.Add(new NodeDiscoveryEntity { ParentNodeId = parentNodeId, ChildNodeType = childNodeType, LastDiscoveryUtc = default, LastDiscoveryResult = result, LastDiscoveryDetails = details }).Entity;
		nodeDiscovery.LastDiscoveryUtc = DateTime.UtcNow;
		nodeDiscovery.LastDiscoveryResult = result;
		nodeDiscovery.LastDiscoveryDetails = details;
		await nodeDbContext.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
	}

	/// <inheritdoc />
	public async Task StoreMetricsAsync(IReadOnlyDictionary<string, object> dictionary, CancellationToken cancellationToken)
	{
		using NodeDbContext nodeDbContext = new NodeDbContext(nodeDbContextOptions);

		// One row per entry, all for this node. A bool fills BoolValue and a long fills LongValue;
		// other value types leave both null. A string longer than 16 characters keeps its first
		// 16, and non-strings store an empty state. The Select is lazy, so UtcNow is read per row
		// when AddRange enumerates it.
		var entities = dictionary.Select(kvp => new NodeMetricEntity
		{
			NodeId = nodeId,
			Name = kvp.Key,
			BoolValue = kvp.Value as bool?,
			LongValue = kvp.Value as long?,
			StateValue = kvp.Value is string stateValue ? (stateValue.Length > 16 ? stateValue[..16] : stateValue) : string.Empty,
			TimestampUtc = DateTime.UtcNow
		});

		nodeDbContext.NodeMetrics.AddRange(entities);
		await nodeDbContext.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
	}

	/// <inheritdoc />
	public async Task<IReadOnlyDictionary<string, NodePropertyEntity>> GetAllNodePropertyEntitiesAsync(
		Guid nodeId,
		CancellationToken cancellationToken)
	{
		using NodeDbContext nodeDbContext = new NodeDbContext(nodeDbContextOptions);

		// This nodeId parameter hides the field, so properties are loaded for the given node, not
		// this context's node; an unknown id throws.
		NodeEntity node = await nodeDbContext.Nodes
			.FirstOrDefaultAsync(n => n.Id == nodeId, cancellationToken).ConfigureAwait(false)
			?? throw new InvalidOperationException($"Node {nodeId} not found");

		Guid parentNodeId = node.ParentId;
		// The node's own properties go in first; TryAdd below never replaces a name already
		// present, so they take precedence over inherited ones.
		Dictionary<string, NodePropertyEntity> properties = await nodeDbContext.NodeProperties
			.Where(np => np.NodeId == nodeId)
			.AsNoTracking()
			.ToDictionaryAsync(np => np.Name, cancellationToken).ConfigureAwait(false);

		// get other inherited properties
		await GetNodeInheritedPropertiesAsync(
			nodeDbContext,
			parentNodeId,
			properties,
			isDirectChild: true,
			cancellationToken).ConfigureAwait(false);

		return properties;
	}

	/// <summary>
	/// Walks up one ancestor per call. The direct parent contributes ChildOnly and Descendants
	/// properties, higher ancestors only Descendants, and nearer ancestors win name clashes. For
	/// node C under B under root A: C's own, then B's ChildOnly and Descendants, then A's
	/// Descendants.
	/// </summary>
	private static async Task GetNodeInheritedPropertiesAsync(
		NodeDbContext nodeDbContext,
		Guid nodeId,
		Dictionary<string, NodePropertyEntity> inheritedProperties,
		bool isDirectChild,
		CancellationToken cancellationToken)
	{
		// A missing ancestor aborts the whole lookup with this exception.
		NodeEntity node = await nodeDbContext.Nodes
			.FirstOrDefaultAsync(n => n.Id == nodeId, cancellationToken).ConfigureAwait(false)
			?? throw new InvalidOperationException($"Node {nodeId} not found");

		if (!isDirectChild)
		{
			foreach (NodePropertyEntity np in
				 await nodeDbContext.NodeProperties
				 .Where(np => np.NodeId == nodeId && np.Inheritance == NodePropertyInheritanceType.Descendants)
				 .AsNoTracking()
				 .ToListAsync(cancellationToken).ConfigureAwait(false))
			{
				inheritedProperties.TryAdd(np.Name, np);
			}
		}
		else
		{
			foreach (NodePropertyEntity np in
				 await nodeDbContext.NodeProperties
				 .Where(np => np.NodeId == nodeId &&
					 (np.Inheritance == NodePropertyInheritanceType.Descendants || np.Inheritance == NodePropertyInheritanceType.ChildOnly))
				 .AsNoTracking()
				 .ToListAsync(cancellationToken).ConfigureAwait(false))
			{
				inheritedProperties.TryAdd(np.Name, np);
			}
		}

		// A root node stores its own id as its parent, which stops the recursion.
		if (node.Id == node.ParentId)
		{
			// this is a root
			return;
		}

		// Get props for the next level up
		await GetNodeInheritedPropertiesAsync(nodeDbContext, node.ParentId, inheritedProperties, false, cancellationToken).ConfigureAwait(false);
	}

	/// <inheritdoc />
	public async Task<IReadOnlyList<NodeEntity>> GetChildNodesAsync(Guid nodeId, CancellationToken cancellationToken)
	{
		await using NodeDbContext nodeDbContext = new NodeDbContext(nodeDbContextOptions);

		// The n.Id != nodeId test keeps a root, whose parent is itself, out of its own child list.
		return await nodeDbContext.Nodes
				.Where(n => n.ParentId == nodeId && n.Id != nodeId)
				.AsNoTracking()
				.ToListAsync(cancellationToken);
	}
}
