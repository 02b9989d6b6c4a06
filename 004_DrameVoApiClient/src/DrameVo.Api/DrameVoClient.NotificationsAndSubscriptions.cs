using System.Collections.Concurrent;
using System.Collections.Frozen;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Channels;
using System.Web;
using DrameVo.Api.Events;
using DrameVo.Api.Exceptions;
using DrameVo.Api.Models;
using DrameVo.Api.Shared;
using DrameVo.Data;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using PanoramicData.OData.Client;
using PanoramicData.OData.Client.Exceptions;
using Refit;

namespace DrameVo.Api;

/// <summary>
/// DrameVo API client.
/// </summary>
public partial class DrameVoClient : IDisposable
{
    #region Private Fields

    /// <summary>
    /// Resubscribe to all subscriptions after a reconnection to signalr
    /// </summary>
    private async Task OnReconnectedAsync(string? newConnectionId)
    {
        // With SkipNegotiation set on the connection, SignalR hands out no connection id, so a
        // null id here is expected rather than an error.
        _logger.LogDebug("Reconnected with connection id {NewConnectionId}.",
            newConnectionId ?? "null (negotiation skipped)");
        _logger.LogInformation("Resubscribing to all actions...");

        // we need to re-apply any subscriptions
        foreach (var subscriptionActionKey in _subscriptionActions.Keys)
        {
            // Each key is handled in its own try so that one bad key or failed hub call is logged
            // and the remaining keys are still resubscribed.
            try
            {
                // get the key components which match up to the parameters we will
                // need to call SubscribeAsync
                var keyComponents = subscriptionActionKey.Split(':', 3);

                if (keyComponents.Length != 3)
                {
                    _logger.LogWarning(
                        "Unexpected subscription key format: {SubscriptionActionKey}", subscriptionActionKey);
                    continue;
                }

                // An empty first part stands for a null subject, which the hub receives as null.
                NotificationSubject? notificationSubject = null;
                if (!string.IsNullOrEmpty(keyComponents[0]))
                {
                    if (!Enum.TryParse<NotificationSubject>(keyComponents[0],
                        ignoreCase: true, out var parsedNotificationSubject))
                    {
                        throw new InvalidDataException($"Could not parse {keyComponents[0]} as a {nameof(NotificationSubject)}");
                    }
                    
                    notificationSubject = parsedNotificationSubject;
                }
                
                NotificationType? notificationType = null;
                if (!string.IsNullOrEmpty(keyComponents[1]))
                {
                    if (!Enum.TryParse<NotificationType>(keyComponents[1],
                            ignoreCase: true, out var parsedNotificationType))
                    {
                        throw new InvalidDataException($"Could not parse {keyComponents[1]} as a {nameof(NotificationType)}");
                    }
                    notificationType = parsedNotificationType;
                }
                
                // A whitespace-only subject id is sent as null, matching how SubscribeAsync treats
                // it.
                var subjectId = keyComponents[2];

                // if we don't have a subject id, then just call subscribeasync using
                // the notification subject
                if (string.IsNullOrWhiteSpace(subjectId))
                {
                    // The hub method name is a literal here but
                    // nameof(IDrameVoSignalRHub.SubscribeAsync) in SubscribeAsync. Both must name
                    // the same hub method.
                    await (_signalRHubConnection ?? throw new InvalidOperationException(
                            "Unable to subscribe with a null SignalRHubConnection."))
                        .InvokeAsync("SubscribeAsync", notificationSubject,
                            notificationType, null)
                        .ConfigureAwait(false);
                    continue;
                }

                // if we do, then the subject list
                await (_signalRHubConnection ?? throw new InvalidOperationException(
                        "Unable to subscribe with a null SignalRHubConnection for subject '" +
                        subjectId + "'."))
                    .InvokeAsync("SubscribeAsync", notificationSubject, notificationType, new List<string>
                    { subjectId }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to resubscribe to {SubscriptionActionKey} : {Message}",
                    subscriptionActionKey, ex.Message);
            }
        }
        
        _logger.LogInformation("Resubscribing complete.");
    }

    /// <summary>
    /// Records an action under its key. The same action added twice is stored twice, so it runs
    /// twice per notification and needs two Unsubscribe calls to remove it.
    /// </summary>
    private void AddSubscription(NotificationActionAsync action,
        NotificationSubject? notificationSubject,
        NotificationType? notificationType = NotificationType.All, string? subjectId = null)
    {
        // A null subject or type formats as an empty string. For example, (null, All, "7") gives
        // ":All:7" and (Ticket, All, null) gives "Ticket:All:".
        var subscriptionActionKey = $"{notificationSubject}" +
                                    $":{notificationType}" +
                                    $":{subjectId}";
        // The lock makes the lookup and the creation of a new list one step, so two callers cannot
        // create separate lists for the same key.
        using (_subscribeLock.EnterScope())
        {
            if (!_subscriptionActions.TryGetValue(subscriptionActionKey, out var actions))
            {
                _subscriptionActions[subscriptionActionKey] = actions = [];
            }

            actions.Add(action);
        }
    }

    /// <summary>
    /// The caller must hold _subscribeLock. Returns true only when the last action for the key has
    /// just been removed. A missing key returns false, so no hub unsubscribe is sent for it.
    /// </summary>
    private bool RemoveSubscription(NotificationActionAsync action,
        NotificationSubject? notificationSubject,
        NotificationType? notificationType = NotificationType.All, string? subjectId = null)
    {
        var subscriptionActionKey = $"{notificationSubject}" +
                                    $":{notificationType}" +
                                    $":{subjectId}";
        if (!_subscriptionActions.TryGetValue(subscriptionActionKey,
                out var actions))
        {
            _logger.LogWarning("Not subscribed to {Key} when unsubscribing.",
                subscriptionActionKey);
            return false;
        }

        // List.Remove takes out only the first matching entry, so an action registered twice stays
        // subscribed once.
        actions.Remove(action);
        return actions.Count == 0;
    }

    /// <summary>
    /// Raised when the server revokes the session this client signed in with.
    /// </summary>
    public event EventHandler<SessionRevokedEventArgs>? SessionRevoked;

    /// <summary>
    /// Registers an action to run when a matching notification arrives, connecting to the
    /// SignalR hub on first use, and subscribes to the notifications on the hub.
    /// </summary>
    public async Task SubscribeAsync(NotificationActionAsync action,
        NotificationSubject? notificationSubject,
        NotificationType? notificationType = NotificationType.All, string? subjectId = null)
    {
        // The action is recorded before the hub is contacted. This way a reconnect re-applies it,
        // and a matching notification can reach it as soon as the hub call completes. If the
        // connection or the hub call throws, the action stays recorded locally.
        AddSubscription(action, notificationSubject, notificationType, subjectId);

        // The first subscription builds and starts the connection, and later calls reuse it.
        var signalRHubConnection = await GetSignalRHubConnectionAsync().ConfigureAwait(false);
        await signalRHubConnection
            .InvokeAsync(nameof(IDrameVoSignalRHub.SubscribeAsync), notificationSubject, notificationType,
                string.IsNullOrWhiteSpace(subjectId) ? null : new List<string> { subjectId })
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Removes an action registered with <see cref="SubscribeAsync"/>, and unsubscribes on the hub
    /// when no action is left for its notifications.
    /// </summary>
    public void Unsubscribe(NotificationActionAsync action,
        NotificationSubject? notificationSubject,
        NotificationType? notificationType = NotificationType.All, string? subjectId = null)
    {
        // Removing the action and dropping the emptied key happen under one lock. Otherwise a
        // concurrent SubscribeAsync could add to a list that is about to be discarded.
        using (_subscribeLock.EnterScope())
        {
            if (!RemoveSubscription(action, notificationSubject, notificationType, subjectId))
            {
                return;
            }

            // The key is built the same way as in RemoveSubscription. Dropping the emptied key
            // keeps OnReconnectedAsync from resubscribing to it.
            _subscriptionActions.TryRemove($"{notificationSubject}:{notificationType}:{subjectId}", out _);
        }

        // If no connection was ever built, nothing was subscribed on the hub, so only the local
        // removal is needed.
        if (_signalRHubConnection is not { } signalRHubConnection)
        {
            return;
        }

        // The hub call is not awaited, so Unsubscribe stays synchronous. Only failures are logged,
        // and the caller never sees them.
        _ = signalRHubConnection
            .InvokeAsync(nameof(IDrameVoSignalRHub.UnsubscribeAsync), notificationSubject, notificationType,
                string.IsNullOrWhiteSpace(subjectId) ? null : new List<string> { subjectId })
            .ContinueWith(task => _logger.LogError(task.Exception, "Failed to unsubscribe from {NotificationSubject}:{NotificationType}:{SubjectId}",
                    notificationSubject, notificationType, subjectId),
                TaskContinuationOptions.OnlyOnFaulted);
    }

    /// <summary>
    /// Builds and starts the SignalR hub connection once.
    /// </summary>
    private async Task<HubConnection> GetSignalRHubConnectionAsync()
    {
        // The semaphore makes concurrent first callers wait, so only one connection is built and
        // started.
        await _signalRInitSemaphore.WaitAsync().ConfigureAwait(false);
        try
        {
            if (_signalRHubConnection is not null)
            {
                return _signalRHubConnection;
            }

            var signalRHubConnection = new HubConnectionBuilder()
                .WithUrl($"{_drameVoClientOptions.Url}{DrameVoSignalRHubPath.Path}", options =>
                {
                    // Skipping negotiation works only with the WebSockets transport, so the two
                    // settings must stay together.
                    options.SkipNegotiation = true;
                    options.Transports = HttpTransportType.WebSockets;
                    // The token is read on each connect, so a reconnect picks up the current
                    // authentication header value.
                    options.AccessTokenProvider = () => Task.FromResult(GetAuthenticationHeaderValue(_drameVoClientOptions)?.Parameter);
                })
                .WithAutomaticReconnect(new SignalRRetryPolicy(_logger))
                .Build();

            // Handlers are attached before StartAsync, so no message arriving right after the
            // start is missed.
            signalRHubConnection.Reconnected += OnReconnectedAsync;
            signalRHubConnection.On<SignalRNotification>(nameof(IDrameVoSignalRClient.ReceiveNotificationAsync), OnNotificationReceivedAsync);
            signalRHubConnection.On<string>(nameof(IDrameVoSignalRClient.SessionRevokedAsync),
                reason => SessionRevoked?.Invoke(this, new SessionRevokedEventArgs(reason)));

            await signalRHubConnection.StartAsync().ConfigureAwait(false);
            // The field is set only after StartAsync succeeds. A failed start leaves it null, and
            // the next call tries again.
            return _signalRHubConnection = signalRHubConnection;
        }
        finally
        {
            _signalRInitSemaphore.Release();
        }
    }

    /// <summary>
    /// Runs the actions subscribed to the notification's subject, type and subject id,
    /// or to all of any of them (an empty part or <see cref="NotificationType.All"/>).
    /// </summary>
    private async Task OnNotificationReceivedAsync(SignalRNotification notification)
    {
        // This builds every key that could match: 2 subjects × 3 types × 2 subject ids gives 12
        // keys. For Ticket/Created/"42" this includes "Ticket:Created:42", "Ticket:All:",
        // ":Created:" and "::". A null SubjectId formats the same as an empty one.
        var subscriptionActionKeys = from subject in new[] { $"{notification.Subject}", string.Empty }
                                     from type in new[] { $"{notification.Type}", $"{NotificationType.All}", string.Empty }
                                     from subjectId in new[] { notification.SubjectId, string.Empty }
                                     select $"{subject}:{type}:{subjectId}";

        // The actions are copied under the lock and run after it is released. This keeps the lock
        // from being held across awaits, and an action can subscribe or unsubscribe without
        // clashing with this loop.
        List<NotificationActionAsync> actions = [];
        using (_subscribeLock.EnterScope())
        {
            // Distinct is needed because a notification whose Type is All, or whose SubjectId is
            // empty, produces repeated keys. Without it, actions would be added and run more than
            // once.
            foreach (var subscriptionActionKey in subscriptionActionKeys.Distinct())
            {
                if (_subscriptionActions.TryGetValue(subscriptionActionKey, out var keyActions))
                {
                    actions.AddRange(keyActions);
                }
            }
        }

        // Actions run one after another. An exception from one stops the rest and propagates to
        // the SignalR handler.
        foreach (var action in actions)
        {
            await action(notification).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Calls the SubscriptionUsage entity's PopulateSubscriptionUsageDataForMonth function
    /// which populates the usage data for the specified tenants &amp; all products for the given month.
    /// </summary>
    /// <param name="product">the product to populate,, currently only ReportMagic (default) supported.</param>
    public async Task PopulateSubscriptionUsageForMonthAsync(SubscriptionProduct product,
        int year,
        int month,
        CancellationToken cancellationToken = default)
    {
        try
        {
            // This exception is not an ODataClientException, so it passes the catch below
            // unchanged.
            if (product is not SubscriptionProduct.ReportMagic)
            {
                throw new NotSupportedException("Only ReportMagic is currently supported");
            }

            var actionPath = $"{GetEntitySetName<SubscriptionUsage>()}/" +
                             $"{nameof(ICustomOperations.PopulateReportMagicSubscriptionUsageDataForMonth)}";

            await _client.CallActionAsync<object>(actionPath,
                parameters: new
                {
                    Month = month,
                    Year = year
                }, cancellationToken: cancellationToken).ConfigureAwait(false);
        }
        catch (ODataClientException odataClientException)
        {
            throw MapException(odataClientException);
        }
    }

    /// <summary>
    /// Calls the SyncEvent entity's EnqueueTestEvent function to enqueue a test SyncEvent
    /// for processing.
    /// The calling user must be an admin of the SyncConfiguration to execute this request.
    /// </summary>
    /// <param name="syncId">The ID of the Sync to which the SyncEvent will be assigned.</param>
    /// <param name="payloadJson">The JSON payload to enqueue.</param>
    /// <param name="source">The source from which the event has originated or was collected.</param>
    /// <param name="eventType">The sub-type or classification of the SyncEvent.</param>
    /// <param name="cancellationToken">Allows the operation to be cancelled part way through.</param>
    /// <exception cref="ArgumentException">Thrown if any arguments are malformed.</exception>
    /// <exception cref="ArgumentNullException">Thrown if any required arguments are null.</exception>
    public async Task<SyncEvent> EnqueueTestSyncEventAsync(int syncId,
        string payloadJson,
        string? source = null,
        string? eventType = null,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(payloadJson);

        try
        {
            var syncEventActionPath =
                $"{GetEntitySetName<SyncEvent>()}/EnqueueTestEvent";

            var functionResponse = await _client.CallActionAsync<SyncEvent>(syncEventActionPath,
                parameters: new
                {
                    SyncId = syncId,
                    PayloadJson = payloadJson,
                    Source = source,
                    EventType = eventType
                }, cancellationToken: cancellationToken).ConfigureAwait(false);
            // A null response from the server is reported as a general failure rather than
            // returned to the caller.
            return functionResponse ??
                   throw new DrameVoClientGeneralException("Failed to enqueue test SyncEvent.");
        }
        catch (ODataClientException odataClientException)
        {
            throw MapException(odataClientException);
        }
    }
    
    /// <summary>
    /// Calls the SyncScript entity's CreateVersion function to add a new SyncScriptVersion
    /// with the provided C# code body and mark it as the current version.
    /// Do not include the namespace/class declaration; the Body
    /// field represents the code inside the generated ISyncScriptVersion class body.
    /// The calling user must be an admin of the SyncConfiguration to execute this request.
    /// The calling user must be a Tenant Super Admin to use this action – regular Admins are
    /// not allowed to make arbitrary changes in the Code Editor.
    /// </summary>
    /// <param name="syncScriptId">The ID of the SyncScript to which the new version will be added.</param>
    /// <param name="csharpBody">The C# code (without namespace/class boilerplate) to store in CodeEditorValue.</param>
    /// <param name="cancellationToken">Allows the operation to be cancelled part way through.</param>
    /// <returns>Returns the newly created SyncScriptVersion.</returns>
    /// <exception cref="ArgumentException">Thrown if any arguments are malformed.</exception>
    /// <exception cref="ArgumentNullException">Thrown if any required arguments are null.</exception>
    public async Task<SyncScriptVersion> CreateSyncScriptVersionAsync(int syncScriptId, string csharpBody,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(csharpBody);

        try
        {
            var syncScriptActionPath =
                $"{GetEntitySetName<SyncScript>()}/{nameof(ICustomOperations.CreateVersion)}";

            var functionResponse = await _client.CallActionAsync<SyncScriptVersion>(syncScriptActionPath,
                parameters: new
                {
                    SyncScriptId = syncScriptId,
                    CsharpBody = csharpBody
                }, cancellationToken: cancellationToken).ConfigureAwait(false);
            return functionResponse ??
                   throw new DrameVoClientGeneralException("Failed to create SyncScript version.");
        }
        catch (ODataClientException odataClientException)
        {
            throw MapException(odataClientException);
        }
    }

    /// <summary>
    /// Calls the Tenant entity's AcceptTermsOfService action to record the
    /// acceptance of the Ticket System Terms of Service for this tenant.
    /// The calling user must be an admin of the Tenant to execute this request,
    /// and the tenant must have TermOfServiceApplies set to true.
    /// The current TicketTermsOfService date is recorded as having been accepted.
    /// </summary>
    public async Task AcceptTermsOfServiceAsync(int tenantId,
        CancellationToken cancellationToken)
    {
        try
        {
            var actionPath =
                $"{GetEntitySetName<Tenant>()}({tenantId})/{nameof(ICustomOperations.AcceptTermsOfService)}";
            // The action takes no parameters; the tenant is identified only by the key in the
            // path.
            await _client.CallActionAsync<object>(actionPath, null, cancellationToken: cancellationToken).ConfigureAwait(false);
        }
        catch (ODataClientException odataClientException)
        {
            throw MapException(odataClientException);
        }
    }

    /// <summary>
    /// Calls the Ticket entity's Search function to perform a MQL search.
    /// </summary>
    /// <param name="mql">The MQL statement to search by</param>
    public async Task<IEnumerable<Ticket>> SearchTicketsAsync(string? mql,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var functionPath = nameof(ICustomOperations.Search);

            var query = _client
                .For<Ticket>("Tickets")
                .Function(functionPath, parameters: new
                {
                    MQL = mql
                });
            // A null result becomes an empty list, so callers never receive null.
            return await _client.CallFunctionAsync<Ticket, List<Ticket>>(query, cancellationToken).ConfigureAwait(false) ?? [];
        }
        catch (ODataClientException odataClientException)
        {
            throw MapException(odataClientException);
        }
    }
    
    /// <summary>
    /// Calls the WebHook entity's RegenerateSecret action to generate a new random shared secret for a WebHook
    /// This method completely replaces the secret with a new value
    /// </summary>
    /// <param name="webHookId">The WebHook / ApiToken id</param>
    public async Task<WebHook> RegenerateWebHookSecretAsync(int webHookId,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var actionPath =
                $"{GetEntitySetName<WebHook>()}({webHookId})/{nameof(ICustomOperations.RegenerateSecret)}";

            // An empty parameters object is sent because the action takes no arguments beyond the
            // key in the path.
            var functionResponse = await _client.CallActionAsync<WebHook>(actionPath, parameters: new
            {
            }, cancellationToken: cancellationToken).ConfigureAwait(false);

            return functionResponse ??
                   throw new DrameVoClientGeneralException($"Failed to regenerate the WebHook secret.");
        }
        catch (ODataClientException odataClientException)
        {
            throw MapException(odataClientException);
        }
    }
    
    /// <summary>
    /// Calls the Tenant entity's GetWorkerCredentials function to obtain the
    /// api token/key details for the supplied worker id in the supplied tenant
    /// </summary>
    public async Task<ApiToken> GetWorkerCredentialsAsync(int workerId, int tenantId,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var functionPath = nameof(ICustomOperations.GetWorkerCredentials);

            var query = _client
                .For<Tenant>(GetEntitySetName<Tenant>())
                .Key(tenantId)
                .Function(functionPath, parameters: new
                {
                    WorkerId = workerId
                });
            return await _client.CallFunctionAsync<Tenant, ApiToken>(query, cancellationToken).ConfigureAwait(false) ??
                   throw new DrameVoClientNotFoundException($"Worker credentials not found for worker {workerId}");
        }
        catch (ODataUnauthorizedException odataUnauthorizedException)
        {
            throw new DrameVoClientWebRequestException(
                "API returned Unauthorized when attempting to retrieve Worker Credentials. Check the elevated TokenName and TokenKey are correct.",
                odataUnauthorizedException);
        }
        catch (ODataClientException odataClientException)
        {
            throw MapException(odataClientException);
        }
    }

    #endregion

    #region Public Methods
    
    /// <summary>
    /// Get query results.
    /// </summary>
    /// <param name="superAdminBehaviour">When set to include all tenants (Super Admins only) bypasses Tenant filter and includes all records across all
    /// tenants on the Super Admins DrameVo System can et. If you are not a Super Admin this is ignored. </param>
    public async Task<QueryResults<T>> GetAsync<T>(long? skip = null,
        long? take = null,
        Filter<T>? filter = null,
        OrderBys<T>? orderBys = null,
        Expression<Func<T, object>>? expand = null,
        Expression<Func<T, object>>? selection = null,
        SuperAdminBehaviour superAdminBehaviour = SuperAdminBehaviour.RestrictToCurrentTenant,
        CancellationToken cancellationToken = default)
        where T : IdentifiedItem
    {
        // Negative skip or take values are rejected before any request is built.
        if (skip is < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(skip), skip.Value,
                "The 'skip' parameter must be greater than or equal to zero.");
        }

        if (take is < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(take), take.Value,
                "The 'take' parameter must be greater than or equal to zero.");
        }
            
        // A take of zero produces no values
        if (take is 0)
        {
            // A take of zero returns without a server call, so TotalCount keeps its default rather
            // than the server's count.
            return new QueryResults<T>();
        }
            
        try
        {
            var query = _client
                .For<T>(GetEntitySetName<T>())
                .Count(); // Gets "@odata.count"

            // The header is sent only for IncludeAllTenants. Per the parameter docs, the server
            // ignores it for users who are not Super Admins.
            if (superAdminBehaviour == SuperAdminBehaviour.IncludeAllTenants)
                query = query.WithHeader("X-All-Tenants", true.ToString());

            if (filter?.Expression != null)
                query = query.Filter(filter.Expression);

            if (orderBys != null)
                query = query.OrderBy(orderBys.Select(ob =>
                    new KeyValuePair<string, bool>(ob.Key, ob.Value == OrderByDirection.Descending)));

            if (skip != null)
                query = query.Skip(skip.Value);

            if (take != null)
                query = query.Top(take.Value);

            if (expand != null)
                query = query.Expand(expand);

            if (selection != null)
                query = query.Select(selection);
                
            var response = await _client.GetAllAsync(query, cancellationToken).ConfigureAwait(false);
                
            var queryResults = new QueryResults<T>();
            queryResults.AddRange(response.Value);
            // Because of Count(), this is the server's total across all pages, not the number of
            // items returned.
            queryResults.TotalCount = response.Count;
            return queryResults;
        }
        catch (ODataUnauthorizedException odataUnauthorizedException)
        {
            throw new DrameVoClientUnauthorizedException(odataUnauthorizedException.Message, odataUnauthorizedException);
        }
        catch (ODataClientException odataClientException)
        {
            throw MapException(odataClientException);
        }
    }
    #endregion

    #region Static Methods / Fields
    
    /// <summary>
    /// Provides JsonSerializerOptions to be used to serialize payload data.
    /// </summary>
    private static readonly JsonSerializerOptions _jsonSerializerOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        Converters = { new JsonStringEnumConverter() }
    };

    /// <summary>
    /// HttpMessageHandler instance which can be reused between calls.
    /// </summary>
    private static readonly SocketsHttpHandler _sharedHttpMessageHandler = new() {
        PooledConnectionLifetime = TimeSpan.FromMinutes(5),
        UseCookies = false, //we handling cookies in a cookie container already
    };

    /// <summary>
    /// The leading "../" makes these resolve one path segment above the client's base address.
    /// </summary>
    private static readonly Uri _broadcastUri = new("../api/admin/messaging/broadcast", UriKind.Relative);
    private static readonly Uri _emailUri = new("../api/admin/messaging/email", UriKind.Relative);

    private static readonly TimeSpan _maxAgentResponseTimespan = TimeSpan.FromMinutes(2);

    private static readonly JsonSerializerOptions _syncConfigJsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        TypeInfoResolver = new DefaultJsonTypeInfoResolver()
    };
    
    /// <summary>
    /// The maximum TimeSpan to wait for a response to a REST request for authentication/lookup commonly used tokens,
    /// which can be used to allow for retries and to enforce a maximum time to wait for a response.
    /// </summary>
    private static readonly TimeSpan _authenticationRequestTimeout = TimeSpan.FromSeconds(20);
    private static readonly TimeSpan _authenticationInitialRetryDelay = TimeSpan.FromSeconds(5);
    
    private static readonly JsonSerializerOptions _pageSummaryJsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        Converters = { new JsonStringEnumConverter() }
    };
    
    #endregion
}
