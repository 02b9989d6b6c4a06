/*
 * Runs a monitoring agent that loads compiled node types, keeps one reflection-based wrapper per
 * stored node, and repeatedly runs child discovery and measurements in a timed loop. It also
 * answers line-based key/value requests by dispatching on the request type and writing a JSON
 * response back onto the request. RunAsync must finish compiling node types before the loop or
 * most request handlers can work; until then they throw. The background loop and the request
 * handlers share the wrapper dictionary, which the loop replaces wholesale rather than editing in
 * place. SNMP and IANA lookups go straight to the injected SNMP client.
 */
using DrameVo.Agent.Config;
using DrameVo.Agent.Exceptions;
using DrameVo.Agent.MonitorMagic.EF;
using DrameVo.Agent.MonitorMagic.Extensions;
using DrameVo.Agent.MonitorMagic.Interfaces;
using DrameVo.Agent.MonitorMagic.Models;
using DrameVo.Agent.MonitorMagic.Models.Snmp;
using DrameVo.Agent.MonitorMagic.Services;
using DrameVo.Api.Shared.Agent;
using DrameVo.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;


namespace DrameVo.Agent.MonitorMagic
{
    /// <summary>
    /// Serves as both the background node engine and a handler for MonitorMagic agent requests,
    /// sharing loaded node types and wrappers between the two roles.
    /// </summary>
    internal class MonitorMagicEngine : INodeEngine, RequestHandlers.IAgentRequestHandler
    {
        private Microsoft.Extensions.Options.IOptions<DrameVo.Agent.Config.AgentConfiguration> _agentConfigurationOptions;
        private Microsoft.EntityFrameworkCore.DbContextOptions<DrameVo.Agent.MonitorMagic.EF.NodeDbContext> _dbContextOptions;
        private DrameVo.Agent.MonitorMagic.Interfaces.IAgentCompiler _agentCompiler;
        private DrameVo.Agent.MonitorMagic.Interfaces.IPropertyTools _propertyTools;
        private DrameVo.Agent.MonitorMagic.Interfaces.ISnmpClient _snmpClient;
        private Microsoft.Extensions.Logging.ILoggerFactory _loggerFactory;
        /// <summary>
        /// Stays null until CompileAsync returns in RunAsync; every handler that needs node types
        /// checks it and throws when it is still null.
        /// </summary>
        private NodeTypeAssemblyAndMetadata? _nodeTypeAssemblyAndMetadata;
        /// <summary>
        /// Maps node id to its wrapper. UpdateNodeWrappers builds a copy and swaps the reference,
        /// so a reader enumerating the old dictionary is not disturbed. Entries are only ever
        /// added, never removed, for the life of the engine.
        /// </summary>
        private volatile Dictionary<Guid, AgentNodeWrapper> _nodeWrappers = [];
        /// <summary>
        /// Id of the root node for this agent, built from the configured connection id.
        /// </summary>
        private readonly Guid _connectionGuid;
        /// <summary>
        /// Target length of one main-loop iteration, counted from the start of that iteration's
        /// work, not a pause added after it.
        /// </summary>
        private readonly int _discoveryLoopDelayMs;
        public MonitorMagicEngine(IOptions<AgentConfiguration> agentConfigurationOptions, DbContextOptions<NodeDbContext> dbContextOptions, IAgentCompiler agentCompiler,
                                 IPropertyTools propertyTools, ISnmpClient snmpClient, ILoggerFactory loggerFactory)
        {
            _agentConfigurationOptions = agentConfigurationOptions;
            _dbContextOptions = dbContextOptions;
            _agentCompiler = agentCompiler;
            _propertyTools = propertyTools;
            _snmpClient = snmpClient;
            _loggerFactory = loggerFactory;
            // Puts the connection id, zero-padded to twelve digits, in the last group of an
            // otherwise zero GUID; a connection id of 42 gives
            // 00000000-0000-0000-0000-000000000042. Guid.Parse throws if the formatted id does not
            // fit twelve hex characters.
            _connectionGuid = Guid.Parse($"00000000-0000-0000-0000-{_agentConfigurationOptions.Value.ConnectionId:D12}");
            _discoveryLoopDelayMs = _agentConfigurationOptions.Value.DiscoveryLoopDelayMs;
        }
        /// <summary>
        /// True once RunAsync has finished compiling the node types, even if a later startup step
        /// fails.
        /// </summary>
        public bool NodeTypesAreLoaded => _nodeTypeAssemblyAndMetadata != null;
        public async Task RunAsync(CancellationToken cancellationToken)
        {
            // Created before the try block so its logger is still available in both catch blocks.
            var efNodeContext = new EfNodeContext(_agentConfigurationOptions, null, _loggerFactory, _snmpClient, _propertyTools.GetRootNodeProperties(), _dbContextOptions, _connectionGuid);
            try
            {
                // Startup order matters: node types must be compiled before the loop, the context
                // initialised before the root properties are written, and both done before
                // discovery reads nodes.
                _nodeTypeAssemblyAndMetadata = await _agentCompiler.CompileAsync(cancellationToken).ConfigureAwait(false);
                await efNodeContext.InitializeAsync(false, cancellationToken).ConfigureAwait(false);
                await UpdateDatabaseRootNodePropertiesAsync(_dbContextOptions, efNodeContext, cancellationToken).ConfigureAwait(false);
                // Runs until cancellation. Neither catch rethrows, so a startup failure ends the
                // engine after logging, with no retry.
                await DiscoveryLoopAsync(efNodeContext, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation, including the OperationCanceledException raised by Task.Delay
                // inside the loop, is logged as information rather than as an error.
                efNodeContext.Logger.LogInformation(ex, "AgentNodeEngine cancelled.");
            }
            catch (Exception ex)
            {
                efNodeContext.Logger.LogError(ex, "AgentNodeEngine RunAsync failed: {Message}", ex.Message);
            }
        }
        private async Task DiscoveryLoopAsync(EfNodeContext efNodeContext, CancellationToken cancellationToken)
        {
            // The same guard appears in most handlers because requests can arrive before RunAsync
            // has compiled the node types.
            if (_nodeTypeAssemblyAndMetadata == null)
            {
                throw new InvalidOperationException("Node types have not been loaded.");
            }
            var loopStopwatch = Stopwatch.StartNew();
            while (!cancellationToken.IsCancellationRequested)
            {
                // Each iteration first refreshes the wrappers, then runs child discovery, then
                // takes measurements, so nodes found during discovery get wrappers only on the
                // next iteration.
                using (_ = efNodeContext.Logger.BeginScope("MonitorMagic Main Loop"))
                {
                    efNodeContext.Logger.LogInformation("Loop start");
                    try
                    {
                        await UpdateNodeWrappers(efNodeContext, cancellationToken).ConfigureAwait(false);
                        await RunChildDiscoveryAsync(efNodeContext, cancellationToken).ConfigureAwait(false);
                        await MakeMeasurementsAsync(efNodeContext, cancellationToken).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the three steps is logged and the loop continues. That
                        // includes cancellation, which then ends the loop through Task.Delay or
                        // the while condition.
                        efNodeContext.Logger.LogError(ex, "MonitorMagic Main Loop: Unhandled Exception {Message}", ex.Message);
                    }
                    // Sleeps only for the time left in the period. With a 60000 ms delay and work
                    // taking 15000 ms it waits 45000 ms; if the work took longer than the delay,
                    // the next iteration starts at once.
                    var loopTimeRemainingMs = (int)(_discoveryLoopDelayMs - loopStopwatch.ElapsedMilliseconds);
                    if (loopTimeRemainingMs > 0)
                    {
                        efNodeContext.Logger.LogDebug("MonitorMagic Main Loop: Waiting {LoopTimeRemainingMs}ms...", loopTimeRemainingMs);
                        await Task.Delay(loopTimeRemainingMs, cancellationToken).ConfigureAwait(false);
                    }
                    // Restarted after the wait, so the next measurement covers only the next
                    // iteration's work.
                    loopStopwatch.Restart();
                }
            }
        }
        /// <summary>
        /// Runs each wrapped node's measurement method one after another, so a slow node delays
        /// every node after it in this pass.
        /// </summary>
        private async Task MakeMeasurementsAsync(EfNodeContext efNodeContext, CancellationToken cancellationToken)
        {
            using var measurementScope = efNodeContext.Logger.BeginScope("Making measurements...");
            foreach (var (nodeId, nodeWrapper) in _nodeWrappers)
            {
                using var measurementNodeScope = efNodeContext.Logger.BeginScope("Making measurements for node {NodeId}", nodeId);
                try
                {
                    // Calls the node type's static RunAsync through reflection, passing the
                    // wrapper's own context. A method that does not return a Task is turned into
                    // an error here.
                    await ((nodeWrapper.RunMethodInfo.Invoke(null, [nodeWrapper.Context, cancellationToken]) as Task) ?? throw new InvalidOperationException("Invoking RunMethodInfo did not result in a Task"));
                }
                catch (Exception ex)
                {
                    // Each node's failure is logged and the loop moves on, so one failing node
                    // does not stop measurements for the rest.
                    efNodeContext.Logger.LogError(ex, "");
                }
            }
        }
        /// <summary>
        /// For every wrapped parent, finds the node types that name the parent's full type name
        /// among their parent types. It then runs each such type's static UpdateChildrenAsync when
        /// that type's discovery is due for this parent.
        /// </summary>
        private async Task RunChildDiscoveryAsync(EfNodeContext efNodeContext, CancellationToken cancellationToken)
        {
            if (_nodeTypeAssemblyAndMetadata == null)
            {
                throw new InvalidOperationException("Node types have not been loaded.");
            }
            efNodeContext.Logger.LogDebug("Running child discovery...");
            var nodeTypes = _nodeTypeAssemblyAndMetadata.NodeTypes;
            foreach (var (parentNodeId, parentNodeWrapper) in _nodeWrappers)
            {
                _ = parentNodeWrapper.Context;
                // Matching is on the full type name stored in the wrapper, so ParentNodeTypes
                // entries must use full names.
                var childNodeTypes = nodeTypes.Where(nodeType => nodeType.Value.Metadata.ParentNodeTypes.Contains(parentNodeWrapper.TypeName)).ToList();
                foreach (var (childNodeTypeKey, childNodeTypeValue) in childNodeTypes)
                {
                    // Get DiscoveryPeriodicity from the node type metadata
                    if (await IsChildDiscoveryDueAsync(parentNodeId, childNodeTypeKey, childNodeTypeValue.Metadata.DiscoveryPeriodicity, efNodeContext, cancellationToken).ConfigureAwait(false))
                    {
                        // The method is looked up on the child type, not the parent, because the
                        // child type decides how its own instances are discovered under a parent.
                        var childMethodInfo = childNodeTypeValue.Type.GetMethod("UpdateChildrenAsync") ?? throw new FormatException("Agent Node Type " + childNodeTypeValue.Type.FullName + " is missing method UpdateChildrenAsync");
                        // The node set is scoped to this parent and asks only for the properties
                        // the child type lists as required for discovery.
                        var nodeSet = efNodeContext.GetNodeSet(childNodeTypeValue.Type, parentNodeId, childNodeTypeValue.Metadata.RequiredDiscoveryProperties);
                        // Only errors from awaiting the task are caught below. An exception thrown
                        // while invoking, before a task exists, escapes to the main loop's
                        // handler, skips the remaining discovery this pass, and stores no result.
                        var childTask = (childMethodInfo.Invoke(null, [nodeSet, cancellationToken]) as Task) ?? throw new InvalidOperationException($"Invoking {childNodeTypeKey}.{nameof(IAgentNode.UpdateChildrenAsync)}() resulted in no Task.");
                        // Starts as success with empty details and is overwritten only when
                        // awaiting the task throws.
                        var (discoveryResult, discoveryDetails) = (NodeDiscoveryResult.Success, string.Empty);
                        try
                        {
                            await childTask.ConfigureAwait(false);
                        }
                        catch (Exception ex)
                        {
                            efNodeContext.Logger.LogError(ex, "Error updating children of node {NodeId} for node type {NodeType}: {Message}", parentNodeId, childNodeTypeKey, ex.Message);
                            (discoveryResult, discoveryDetails) = (NodeDiscoveryResult.Failed, ex.Message);
                        }
                        // The outcome is stored whether discovery succeeded or failed, and
                        // IsChildDiscoveryDueAsync later reads it back by parent and child type.
                        await efNodeContext.StoreNodeDiscoveryAsync(parentNodeId, childNodeTypeKey, discoveryResult, discoveryDetails, cancellationToken).ConfigureAwait(false);
                    }
                }
            }
        }
        /// <summary>
        /// Decides whether one child type should be rediscovered under one parent. A pair never
        /// discovered is always due. A type with no periodicity is discovered once and never again.
        /// Otherwise the pair is due once the last discovery plus the period lies strictly before
        /// now: last at 10:00 with a one-hour period is due at 11:00:01 but not at 11:00.
        /// </summary>
        private static async Task<bool> IsChildDiscoveryDueAsync(Guid parentNodeId, string childNodeType, TimeSpan? discoveryPeriodicity, EfNodeContext efNodeContext, CancellationToken cancellationToken)
        {
            var last = await efNodeContext.GetNodeDiscoveryAsync(parentNodeId, childNodeType, cancellationToken).ConfigureAwait(false);
            if (last is null)
            {
                return true;
            }
            if (discoveryPeriodicity is null)
            {
                return false;
            }
            return (last.LastDiscoveryUtc + discoveryPeriodicity) < DateTime.UtcNow;
        }
        /// <summary>
        /// Loads all nodes from the database and adds a wrapper for each one not yet wrapped. The
        /// wrapper holds the node's type name, a context built from its stored properties, and the
        /// reflected RunAsync method and Metadata property.
        /// </summary>
        private async Task UpdateNodeWrappers(EfNodeContext efNodeContext, CancellationToken cancellationToken)
        {
            using var updateNodeWrappersScope = efNodeContext.Logger.BeginScope("Updating node wrappers");
            if (_nodeTypeAssemblyAndMetadata == null)
            {
                throw new InvalidOperationException("Node types have not been loaded.");
            }
            var allNodes = await efNodeContext.GetAllNodesAsync(cancellationToken).ConfigureAwait(false);
            // Starts from a copy of the current wrappers so readers keep a complete dictionary
            // until the swap at the end.
            var updatedNodeWrappers = new Dictionary<Guid, AgentNodeWrapper>(_nodeWrappers);
            foreach (var node in allNodes)
            {
                using var nodeScope = efNodeContext.Logger.BeginScope("Updating node wrapper for {NodeId}", node.Id);
                if (_nodeWrappers.ContainsKey(node.Id))
                {
                    // Existing wrappers are kept as they are, so property changes made later to an
                    // already wrapped node do not reach its context through this method.
                    continue;
                }
                if (!_nodeTypeAssemblyAndMetadata.NodeTypes.TryGetValue(node.Type, out var typeMetadata))
                {
                    efNodeContext.Logger.LogError("Agent node type {NodeType} not found when loading nodes from database.", node.Type);
                    // Nodes of an unknown type are skipped and logged again on every loop pass,
                    // since they never get a wrapper.
                    continue;
                }
                var nodeType = typeMetadata.Type;
                // RunAsync and Metadata are looked up by name on the node type; a type missing
                // either throws, and the whole update aborts for this pass.
                var runMethodInfo = nodeType.GetMethod("RunAsync") ?? throw new InvalidOperationException("Agent node type " + nodeType.FullName + " is missing method RunAsync");
                var metaDataProperty = nodeType.GetProperty("Metadata") ?? throw new InvalidOperationException("Agent node type " + nodeType.FullName + " is missing property Metadata");
                // The context is created from the node's stored properties turned into
                // string-typed node properties keyed by property name.
                updatedNodeWrappers.Add(node.Id, new AgentNodeWrapper
                {
                    TypeName = typeMetadata.Type.FullName ?? throw new InvalidOperationException("Type " + node.Type + " missing a full name"),
                    Context = efNodeContext.CreateNew(node.Id, (await efNodeContext.GetAllNodePropertyEntitiesAsync(node.Id, cancellationToken).ConfigureAwait(false))
                        .ToDictionary(property => property.Key, property => property.Value.ToNodeProperty<string>())),
                    RunMethodInfo = runMethodInfo,
                    MetaDataProperty = metaDataProperty
                });
            }
            // Swapping the reference publishes all new wrappers at once; the field is volatile so
            // other threads see the new dictionary.
            _nodeWrappers = updatedNodeWrappers;
        }
        /// <summary>
        /// Writes the root node's current properties under the connection id, updating rows that
        /// match by name and adding new ones. Stored properties that are no longer among the root
        /// properties are left in place. Everything is saved in one SaveChanges call.
        /// </summary>
        private async Task UpdateDatabaseRootNodePropertiesAsync(DbContextOptions<NodeDbContext> dbContextOptions, EfNodeContext efNodeContext, CancellationToken cancellationToken)
        {
            var rootNodeProperties = efNodeContext.GetNodeProperties();
            using var dbContext = new NodeDbContext(dbContextOptions);
            // Existing rows are keyed by property name so each incoming property can be matched in
            // one lookup.
            var existingProperties = await dbContext.NodeProperties.Where(np => np.NodeId == _connectionGuid).ToDictionaryAsync(np => np.Name, cancellationToken).ConfigureAwait(false);
            foreach (var (key, value) in rootNodeProperties)
            {
                var property = value.ToNodeProperty(_connectionGuid, key);
                if (existingProperties.TryGetValue(key, out var existingProperty))
                {
                    // Copies every field except the key and node id onto the tracked row, so the
                    // row's identity stays the same.
                    existingProperty.Value = property.Value;
                    existingProperty.Inheritance = property.Inheritance;
                    existingProperty.InheritanceChildType = property.InheritanceChildType;
                    existingProperty.Unit = property.Unit;
                    existingProperty.Description = property.Description;
                    existingProperty.LastModifiedDateTimeUtc = property.LastModifiedDateTimeUtc;
                    dbContext.NodeProperties.Update(existingProperty);
                }
                else
                {
                    dbContext.NodeProperties.Add(property);
                }
            }
            await dbContext.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Parses the content into a dictionary, runs the handler named by RequestType, and
        /// serialises its result into the request object itself. Any failure is thrown to the
        /// caller, and the request is then left without a response set here.
        /// </summary>
        public async Task ExecuteRequestAsync(AgentRequest agentRequest, ILogger logger, CancellationToken cancellationToken)
        {
            if (agentRequest.Type != AgentRequestType.MonitorMagic)
            {
                throw new InvalidOperationException($"Unexpected {nameof(AgentRequestType)} in {nameof(MonitorMagicEngine)}: {agentRequest.Type}");
            }
            // Content is one "Key: Value" pair per line, split at the first colon only, so values
            // may contain colons. Trimming removes spaces and a trailing carriage return. A
            // non-empty line without a colon makes parts[1] throw, and a repeated key makes
            // ToDictionary throw.
            var requestDictionary = (agentRequest.Content ?? throw new ArgumentException("Agent request must have non-null content.", nameof(agentRequest)))
                .Split('\n', StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Split(':', 2))
                .ToDictionary(parts => parts[0].Trim(), parts => parts[1].Trim());
            // The key is matched by exact, case-sensitive name, since the dictionary uses the
            // default string comparer.
            if (!requestDictionary.TryGetValue(nameof(MonitorMagicRequest.RequestType), out var requestTypeString))
            {
                logger.LogWarning("RequestType not found in MonitorMagicRequest.");
                throw new InvalidOperationException("RequestType not found in MonitorMagicRequest");
            }

            // Handlers that need a node look only in the loaded wrappers, so a node stored in the
            // database but not yet wrapped by the loop is reported as not found.
            object? response = requestTypeString switch
            {
                "NodeTypeList" => ExecuteNodeTypeListRequest(),
                "Node" => await ExecuteNodeRequestAsync(requestDictionary, cancellationToken),
                "ChildNodes" => await ExecuteChildNodesRequestAsync(requestDictionary, cancellationToken),
                "NodeList" => ExecuteNodeListRequest(requestDictionary),
                "NodePropertyList" => await ExecuteNodePropertiesRequestAsync(requestDictionary, cancellationToken),
                "NodeTypeMetadata" => ExecuteNodeTypeMetadataRequest(requestDictionary),
                "NodeGraphData" => await ExecuteNodeGraphDataRequestAsync(requestDictionary, cancellationToken),
                "IanaLookup" => ExecuteIanaLookupRequest(requestDictionary),
                "SnmpWalk" => await ExecuteSnmpWalkRequestAsync(requestDictionary, cancellationToken),
                "SnmpGet" => await ExecuteSnmpGetRequestAsync(requestDictionary, cancellationToken),
                _ => throw new InvalidOperationException("Unknown RequestType: " + requestTypeString),
            };
            // A null response from a handler, such as an SNMP get with no result, is still
            // serialised and stored as JSON null.
            SetJsonResponse(agentRequest, response);
        }
        /// <summary>
        /// Requires IpAddress, Oid and SnmpCommunity; PortNumber is optional and defaults to the
        /// standard SNMP port 161. Only a community string is used as the credential, and the walk
        /// starts at the given OID.
        /// </summary>
        private async Task<IReadOnlyDictionary<string, OidDefinitionAndValue>?> ExecuteSnmpWalkRequestAsync(Dictionary<string, string> requestDictionary, CancellationToken cancellationToken)
        {
            if (!requestDictionary.TryGetValue(nameof(SnmpWalkRequest.IpAddress), out var ipAddress))
            {
                throw new InvalidOperationException("IpAddress not found in request.");
            }
            if (!IPAddress.TryParse(ipAddress, out var ipAddressParsed))
            {
                throw new InvalidOperationException("Invalid IP address: " + ipAddress);
            }
            if (!requestDictionary.TryGetValue(nameof(SnmpWalkRequest.Oid), out var oid))
            {
                throw new InvalidOperationException("Oid not found in request.");
            }
            if (!requestDictionary.TryGetValue(nameof(SnmpWalkRequest.SnmpCommunity), out var snmpCommunity))
            {
                throw new InvalidOperationException("SnmpCommunity not found in request.");
            }
            int portNumber;
            // A PortNumber that is present but not an integer is rejected rather than falling back
            // to 161. The range is not checked here.
            if (requestDictionary.TryGetValue(nameof(SnmpWalkRequest.PortNumber), out var portNumberString))
            {
                if (!int.TryParse(portNumberString, out portNumber))
                {
                    throw new InvalidOperationException("Invalid PortNumber: " + portNumberString + ". Must be an integer.");
                }
            }
            else
            {
                portNumber = 161;
            }
            var snmpCredentials = new SnmpCredentials { Community = snmpCommunity };
            return await _snmpClient.WalkAsync(ipAddressParsed, snmpCredentials, oid, portNumber, cancellationToken);
        }
        /// <summary>
        /// Same parameter rules as the walk request, but fetches a single OID value through
        /// GetAsync.
        /// </summary>
        private async Task<OidDefinitionAndValue?> ExecuteSnmpGetRequestAsync(Dictionary<string, string> requestDictionary, CancellationToken cancellationToken)
        {
            if (!requestDictionary.TryGetValue(nameof(SnmpGetRequest.IpAddress), out var ipAddress))
            {
                throw new InvalidOperationException("IpAddress not found in request.");
            }
            if (!IPAddress.TryParse(ipAddress, out var ipAddressParsed))
            {
                throw new InvalidOperationException("Invalid IP address: " + ipAddress);
            }
            if (!requestDictionary.TryGetValue(nameof(SnmpGetRequest.Oid), out var oid))
            {
                throw new InvalidOperationException("Oid not found in request.");
            }
            if (!requestDictionary.TryGetValue(nameof(SnmpGetRequest.SnmpCommunity), out var snmpCommunity))
            {
                throw new InvalidOperationException("SnmpCommunity not found in request.");
            }
            int portNumber;
            if (requestDictionary.TryGetValue(nameof(SnmpGetRequest.PortNumber), out var portNumberString))
            {
                if (!int.TryParse(portNumberString, out portNumber))
                {
                    throw new InvalidOperationException("Invalid PortNumber: " + portNumberString + ". Must be an integer.");
                }
            }
            else
            {
                portNumber = 161;
            }
            var snmpCredentials = new SnmpCredentials { Community = snmpCommunity };
            return await _snmpClient.GetAsync(ipAddressParsed, snmpCredentials, oid, portNumber, cancellationToken);
        }
        /// <summary>
        /// Parses IanaNumber as an integer and returns the SNMP client's enterprise information for
        /// it; a non-integer value throws.
        /// </summary>
        private IanaEnterpriseNumberInfo? ExecuteIanaLookupRequest(Dictionary<string, string> requestDictionary)
        {
            if (!requestDictionary.TryGetValue(nameof(IanaLookupRequest.IanaNumber), out var ianaNumberString))
            {
                throw new InvalidOperationException("IanaNumber not found in request.");
            }
            if (int.TryParse(ianaNumberString, out var ianaNumber))
            {
                return _snmpClient.GetIanaEnterpriseInfo(ianaNumber);
            }
            throw new InvalidOperationException("Invalid IanaNumber: " + ianaNumberString + ". Must be an integer.");
        }
        /// <summary>
        /// Writes the response into the request as indented JSON, with enums written as camel-case
        /// strings.
        /// </summary>
        private static void SetJsonResponse(AgentRequest agentRequest, object? response)
        {
            agentRequest.AgentResponseType = AgentResponseType.Json;
            agentRequest.ResponseScalar = JsonSerializer.Serialize(response, _jsonSerializerOptions);
        }
        /// <summary>
        /// Returns the metadata of every compiled node type, keyed by the same type key used for
        /// node records.
        /// </summary>
        private Dictionary<string, NodeTypeMetadata> ExecuteNodeTypeListRequest()
        {
            if (_nodeTypeAssemblyAndMetadata != null)
            {
                return _nodeTypeAssemblyAndMetadata.NodeTypes.ToDictionary(x => x.Key, x => x.Value.Metadata);
            }
            throw new InvalidOperationException("Node types have not been loaded.");
        }
        /// <summary>
        /// Lists wrapped nodes as id to full type name. An optional NodeTypes value, split on
        /// semicolons, keeps only wrappers whose full type name is in that list; without it every
        /// wrapped node is returned.
        /// </summary>
        private Dictionary<Guid, string> ExecuteNodeListRequest(Dictionary<string, string> requestDictionary)
        {
            if (_nodeTypeAssemblyAndMetadata == null)
            {
                throw new InvalidOperationException("Node types have not been loaded.");
            }
            List<string>? nodeTypes = null;
            if (requestDictionary.TryGetValue(nameof(NodeListRequest.NodeTypes), out var nodeTypesString))
            {
                nodeTypes = nodeTypesString.Split(';', StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            return _nodeWrappers.Where(nodeWrapperKvp => nodeTypes == null || nodeTypes.Contains(nodeWrapperKvp.Value.TypeName))
                                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value.TypeName);
        }
        /// <summary>
        /// Builds one node view: the stored node, all its property entities, its type metadata, and
        /// whether it has no children. Each step uses the node's own wrapper context.
        /// </summary>
        private async Task<NodeAndMetadata> ExecuteNodeRequestAsync(Dictionary<string, string> requestDictionary, CancellationToken cancellationToken)
        {
            if (_nodeTypeAssemblyAndMetadata == null)
            {
                throw new InvalidOperationException("Node types have not been loaded.");
            }
            if (!requestDictionary.TryGetValue(nameof(NodeRequest.NodeId), out var nodeIdString))
            {
                throw new InvalidOperationException("NodeId not found in request.");
            }
            if (!Guid.TryParse(nodeIdString, out var nodeId))
            {
                throw new InvalidOperationException("Invalid NodeId: " + nodeIdString + ". Must be a GUID.");
            }
            if (!_nodeWrappers.TryGetValue(nodeId, out var nodeWrapper))
            {
                throw new InvalidOperationException($"Node {nodeId} not found.");
            }
            // The node can be wrapped yet missing from the database; that case throws
            // NodeNotFoundException instead of the plain not-found error.
            var node = await nodeWrapper.Context.GetNodeByIdAsync(nodeId, cancellationToken) ?? throw new NodeNotFoundException(nodeId);
            node.Properties = [.. (await nodeWrapper.Context.GetAllNodePropertyEntitiesAsync(nodeId, cancellationToken)).Values];
            // Reuses the metadata handler with the same dictionary, which reads the same NodeId
            // key.
            var metadata = ExecuteNodeTypeMetadataRequest(requestDictionary);
            // A node counts as a leaf when it has no child nodes, so one extra child query is made
            // per request.
            var isLeafNode = (await nodeWrapper.Context.GetChildNodesAsync(nodeId, cancellationToken).ConfigureAwait(false)).Count == 0;
            return new NodeAndMetadata { Node = node, Metadata = metadata, IsLeafNode = isLeafNode };
        }
        /// <summary>
        /// Returns each child of the given node with its properties, type metadata and leaf flag.
        /// Two queries are made per child, all through the parent's wrapper context.
        /// </summary>
        private async Task<List<NodeAndMetadata>> ExecuteChildNodesRequestAsync(Dictionary<string, string> requestDictionary, CancellationToken cancellationToken)
        {
            if (_nodeTypeAssemblyAndMetadata == null)
            {
                throw new InvalidOperationException("Node types have not been loaded.");
            }
            var nodeId = GetRequiredRequestParameter<Guid>(requestDictionary, nameof(ChildNodesRequest.NodeId));
            if (!_nodeWrappers.TryGetValue(nodeId, out var nodeWrapper))
            {
                throw new InvalidOperationException($"Node {nodeId} not found.");
            }
            var childNodes = await nodeWrapper.Context.GetChildNodesAsync(nodeId, cancellationToken);
            var childNodesAndMetadata = new List<NodeAndMetadata>();
            foreach (var node in childNodes)
            {
                node.Properties = [.. (await nodeWrapper.Context.GetAllNodePropertyEntitiesAsync(node.Id, cancellationToken)).Values];
                // Looks up metadata by the child's type key with the indexer, so a child whose
                // type was not compiled throws KeyNotFoundException and fails the whole request.
                var metadata = _nodeTypeAssemblyAndMetadata.NodeTypes[node.Type].Metadata;
                var isLeafNode = (await nodeWrapper.Context.GetChildNodesAsync(node.Id, cancellationToken).ConfigureAwait(false)).Count == 0;
                childNodesAndMetadata.Add(new NodeAndMetadata { Node = node, Metadata = metadata, IsLeafNode = isLeafNode });
            }
            return childNodesAndMetadata;
        }
        /// <summary>
        /// Returns the node's property entities as a flat list, dropping the dictionary keys.
        /// </summary>
        private async Task<List<NodePropertyEntity>> ExecuteNodePropertiesRequestAsync(Dictionary<string, string> requestDictionary, CancellationToken cancellationToken)
        {
            if (_nodeTypeAssemblyAndMetadata == null)
            {
                throw new InvalidOperationException("Node types have not been loaded.");
            }
            var nodeId = GetRequiredRequestParameter<Guid>(requestDictionary, nameof(ChildNodesRequest.NodeId));
            if (!_nodeWrappers.TryGetValue(nodeId, out var nodeWrapper))
            {
                throw new InvalidOperationException($"Node {nodeId} not found.");
            }
            var properties = await nodeWrapper.Context.GetAllNodePropertyEntitiesAsync(nodeId, cancellationToken).ConfigureAwait(false);
            return properties.Select(kvp => kvp.Value).ToList();
        }
        /// <summary>
        /// Reads the static Metadata property of the node's type through reflection, so the result
        /// depends only on the node's type, not on the node itself.
        /// </summary>
        private NodeTypeMetadata ExecuteNodeTypeMetadataRequest(Dictionary<string, string> requestDictionary)
        {
            var nodeId = GetRequiredRequestParameter<Guid>(requestDictionary, nameof(NodeTypeMetadataRequest.NodeId));
            if (!_nodeWrappers.TryGetValue(nodeId, out var nodeWrapper))
            {
                throw new InvalidOperationException($"Node {nodeId} not found.");
            }
            return (nodeWrapper.MetaDataProperty.GetValue(null) as NodeTypeMetadata) ?? throw new InvalidOperationException("Could not get node type metadata");
        }
        /// <summary>
        /// Throws when the key is missing or its value cannot be parsed as T. The error message
        /// includes the raw value.
        /// </summary>
        private static T GetRequiredRequestParameter<T>(Dictionary<string, string> requestDictionary, string parameter)
        {
            if (!requestDictionary.TryGetValue(parameter, out var valueString))
            {
                throw new InvalidOperationException("Parameter " + parameter + " not found in request.");
            }
            return TryGetRequestParameter<T>(requestDictionary, parameter, out var value) ? value : throw new InvalidOperationException("Invalid " + parameter + ": " + valueString);
        }
        /// <summary>
        /// Returns the given default only when the key is absent; a present but unparsable value
        /// still throws.
        /// </summary>
        private static T GetOptionalRequestParameter<T>(Dictionary<string, string> requestDictionary, string parameter, T defaultValue)
        {
            if (!requestDictionary.TryGetValue(parameter, out var valueString))
            {
                return defaultValue;
            }
            return TryGetRequestParameter<T>(requestDictionary, parameter, out var value) ? value : throw new InvalidOperationException("Invalid " + parameter + ": " + valueString);
        }
        /// <summary>
        /// Parses enums by member name or number, case-sensitively. Otherwise it supports only
        /// string, Guid, DateTimeOffset and comma-separated string arrays, and any other T throws
        /// NotSupportedException. The missing-key branch is not reached from the two callers above,
        /// since both check the key first.
        /// </summary>
        private static bool TryGetRequestParameter<T>(Dictionary<string, string> requestDictionary, string parameter, out T result)
        {
            if (!requestDictionary.TryGetValue(parameter, out var valueString))
            {
                result = default!;
                return false;
            }
            if (typeof(T).IsEnum)
            {
                if (Enum.TryParse(typeof(T), valueString, out var enumValue))
                {
                    result = (T)enumValue;
                    return true;
                }
                else
                {
                    result = default!;
                    return false;
                }
            }
            // The table is rebuilt on every call so each factory can capture this call's
            // valueString.
            var typeFactories = new Dictionary<Type, Func<(T, bool)>>
            {
                { typeof(string), () => ((T)(object)valueString, true) },
                { typeof(Guid), () => Guid.TryParse(valueString, out var g) ? ((T)(object)g, true) : (default!, false) },
                { typeof(DateTimeOffset), () => DateTimeOffset.TryParse(valueString, out var d) ? ((T)(object)d, true) : (default!, false) },
                { typeof(string[]), () => ((T)(object)valueString.Split(',', StringSplitOptions.RemoveEmptyEntries), true) },
            };
            if (typeFactories.TryGetValue(typeof(T), out var factory))
            {
                var (value, success) = factory();
                if (success)
                {
                    result = value;
                    return true;
                }
                result = default!;
                return false;
            }
            throw new NotSupportedException($"Type not supported: {typeof(T).Name}");
        }

        /// <summary>
        /// Buckets a node's stored metrics into consecutive time slots and averages each slot per
        /// metric. Defaults are a 24-hour window ending at the start of the current minute,
        /// thirty-minute slots, and every metric the node type declares. With those defaults the
        /// result has 48 slots.
        /// </summary>
        private async Task<NodeGraphData> ExecuteNodeGraphDataRequestAsync(Dictionary<string, string> requestDictionary, CancellationToken cancellationToken)
        {
            var nodeId = GetRequiredRequestParameter<Guid>(requestDictionary, nameof(NodeRequest.NodeId));
            var allSeries = new List<NodeGraphDataSeries>();

            if (!_nodeWrappers.TryGetValue(nodeId, out var nodeWrapper))
            {
                throw new InvalidOperationException($"Node {nodeId} not found.");
            }
            var metadata = (nodeWrapper.MetaDataProperty.GetValue(null) as NodeTypeMetadata) ?? throw new InvalidOperationException("Could not get node type metadata");

            // Determine the end of the current minute
            var now = DateTimeOffset.UtcNow;
            // Seconds and smaller units are dropped, so the default end is the start of the
            // current minute, not its end. The offset is zero because UtcNow is used.
            var defaultEndDateTime = new DateTimeOffset(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0, now.Offset);
            var endDateTime = GetOptionalRequestParameter(requestDictionary, nameof(NodeGraphDataRequest.EndDateTime), defaultEndDateTime);

            // Start time defaults to 24 hours before the endTime
            var startDateTime = GetOptionalRequestParameter(requestDictionary,
                                                            nameof(NodeGraphDataRequest.StartDateTime),
                                                            endDateTime.AddHours(-24));
            var timeResolution = GetOptionalRequestParameter(requestDictionary,
                                                             nameof(NodeGraphDataRequest.TimeResolution),
                                                             TimeResolution.ThirtyMinutes);
            // Metric names arrive comma-separated, unlike the semicolon-separated node type
            // filter.
            var metricsNames = GetOptionalRequestParameter(requestDictionary,
                                                           nameof(NodeGraphDataRequest.Metrics),
                                                           metadata.Metrics.Keys.ToArray());

            // Calculate the number of data points
            int dataPointCount;
#pragma warning disable IDE0010 // Add missing cases
            // The count is used only for the limit check below; the buckets themselves come from
            // the stepping loop. The two can differ: a 25-minute range at ThirtyMinutes counts 0
            // but still yields one bucket.
            switch (timeResolution)
            {
                case TimeResolution.OneSecond:
                    // Clamps to int.MaxValue before casting so a very long range at one-second
                    // resolution cannot overflow the cast.
                    dataPointCount = (int)Math.Min((endDateTime - startDateTime).TotalSeconds, int.MaxValue);
                    break;
                case TimeResolution.Monthly:
                    dataPointCount = GetMonthCount(startDateTime, endDateTime);
                    break;
                case TimeResolution.Daily:
                    dataPointCount = (int)(endDateTime - startDateTime).TotalDays;
                    break;
                case TimeResolution.Hourly:
                    dataPointCount = (int)(endDateTime - startDateTime).TotalHours;
                    break;
                case TimeResolution.ThirtyMinutes:
                    dataPointCount = (int)((endDateTime - startDateTime).TotalMinutes / 30);
                    break;
                case TimeResolution.FifteenMinutes:
                    dataPointCount = (int)((endDateTime - startDateTime).TotalMinutes / 15);
                    break;
                case TimeResolution.FiveMinutes:
                    dataPointCount = (int)((endDateTime - startDateTime).TotalMinutes / 5);
                    break;
                case TimeResolution.OneMinute:
                    dataPointCount = (int)(endDateTime - startDateTime).TotalMinutes;
                    break;
                case TimeResolution.OneWeek:
                    dataPointCount = (int)((endDateTime - startDateTime).TotalDays / 7);
                    break;
                default:
                    throw new InvalidOperationException($"Unknown {nameof(TimeResolution)}: {timeResolution}");
            }
#pragma warning restore IDE0010 // Add missing cases
            // Caps the request at 1000 points. One-minute resolution over 24 hours (1440) is
            // rejected, while five-minute resolution (288) is allowed. An end before the start
            // gives a negative count, passes this check, and produces no buckets.
            if (dataPointCount > 1000)
            {
                throw new InvalidOperationException("Too many data points requested.");
            }
            // Generate a list of date times based on the resolution
            var dateTimes = new List<DateTimeOffset>();
            // Each bucket starts at its listed time. The last bucket ends at endDateTime, so it
            // can be shorter than the resolution.
            for (var dateTime = startDateTime; dateTime < endDateTime;)
            {
                dateTimes.Add(dateTime);
                dateTime = timeResolution switch
                {
                    TimeResolution.Monthly => dateTime.AddMonths(1),
                    TimeResolution.Daily => dateTime.AddDays(1),
                    TimeResolution.Hourly => dateTime.AddHours(1),
                    TimeResolution.ThirtyMinutes => dateTime.AddMinutes(30),
                    TimeResolution.FifteenMinutes => dateTime.AddMinutes(15),
                    TimeResolution.FiveMinutes => dateTime.AddMinutes(5),
                    TimeResolution.OneMinute => dateTime.AddMinutes(1),
                    TimeResolution.OneWeek => dateTime.AddDays(7),
                    TimeResolution.OneSecond => dateTime.AddSeconds(1),
                    _ => throw new NotSupportedException($"{nameof(TimeResolution)}: {timeResolution} not supported"),
                };
            }
            // One query loads every requested metric in the half-open range [start, end);
            // bucketing and averaging then happen in memory.
            using var dbContext = new NodeDbContext(_dbContextOptions);
            var storedMetrics = await dbContext.NodeMetrics.AsNoTracking()
                .Where(nm => nm.NodeId == nodeId && metricsNames.Contains(nm.Name) && nm.TimestampUtc >= startDateTime.UtcDateTime && nm.TimestampUtc < endDateTime.UtcDateTime)
                .ToListAsync(cancellationToken).ConfigureAwait(false);
            foreach (var metric in metricsNames)
            {
                allSeries.Add(new NodeGraphDataSeries
                {
                    MetricName = metric,
                    Values = dateTimes.Select((dateTime, index) =>
                    {
                        // A bucket runs from its own start to the next bucket's start, or to
                        // endDateTime for the last one, half-open like the query.
                        var bucketEnd = index + 1 < dateTimes.Count ? dateTimes[index + 1] : endDateTime;
                        // A numeric value is used as is, true counts as 1 and false as 0, and
                        // readings with neither are ignored. Samples true, false, true average to
                        // about 0.667. A bucket with no usable readings gets null instead of zero.
                        var value = storedMetrics.Where(nm => nm.Name == metric && nm.TimestampUtc >= dateTime.UtcDateTime && nm.TimestampUtc < bucketEnd.UtcDateTime)
                            .Average(nm => nm.LongValue ?? (nm.BoolValue is bool boolValue ? (boolValue ? 1 : 0) : null));
                        return new KeyValuePair<DateTimeOffset, double?>(dateTime, value);
                    }).ToDictionary(kvp => kvp.Key, kvp => kvp.Value)
                });
            }
            return new NodeGraphData
            {
                NodeId = nodeId,
                TimeResolution = timeResolution,
                StartDateTimeUtc = startDateTime,
                EndDateTimeUtc = endDateTime,
                Series = allSeries,
            };
        }
        /// <summary>
        /// Counts monthly buckets for the limit check. When the calendar years differ by more than
        /// 2 it estimates years times 12, so a gap of 3 years gives 36. Otherwise it counts
        /// whole-month steps from start until reaching or passing end, so two and a half months
        /// count as 3.
        /// </summary>
        private static int GetMonthCount(DateTimeOffset startDateTime, DateTimeOffset endDateTime)
        {
            var monthCount = endDateTime.Year - startDateTime.Year;
            if (monthCount > 2)
            {
                return monthCount * 12;
            }
            var monthCounter = 0;
            var traversingDateTime = startDateTime;
            while (traversingDateTime < endDateTime)
            {
                traversingDateTime = traversingDateTime.AddMonths(1);
                monthCounter++;
            }
            return monthCounter;
        }
        /// <summary>
        /// Shared, read-only serializer settings for every response.
        /// </summary>
        private static readonly JsonSerializerOptions _jsonSerializerOptions = new()
        {
            WriteIndented = true,
            Converters = { new JsonStringEnumConverter(JsonNamingPolicy.CamelCase) }
        };
    }
}
