/*
 * Runs one agent's lifecycle. StartAsync builds the API client from the configuration and, when
 * MonitorMagic is configured, builds an engine that runs in the background and also answers
 * MonitorMagic requests; it then subscribes to agent-request creation notifications. Each
 * notification starts a tracked task that waits for a concurrency slot, fetches the request,
 * dispatches it by type to a handler and writes the result or error back. StopAsync cancels the
 * shared token, waits for the tracked tasks and disposes the client. StartAsync must run first,
 * because request execution needs the client it creates.
 */
using DrameVo.Agent.Config;
using DrameVo.Agent.MonitorMagic;
using DrameVo.Agent.MonitorMagic.EF;
using DrameVo.Agent.MonitorMagic.ProvidedServices;
using DrameVo.Agent.MonitorMagic.Services;
using DrameVo.Agent.RequestHandlers;
using DrameVo.Api;
using DrameVo.Api.Shared;
using DrameVo.Api.Shared.Agent;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent
{
    /// <summary>
    /// Runs one configured agent: signs in to the API, runs MonitorMagic when configured,
    /// and answers the agent requests notified over SignalR with the handler for their type.
    /// </summary>
    internal class AgentEngine : IEngine
    {
        private readonly AgentConfiguration _agentConfiguration;
        private readonly ILoggerFactory _loggerFactory;
        private readonly ILogger<AgentEngine> _logger;
        private readonly SemaphoreSlim _requestSemaphore;
        /// <summary>
        /// One token is shared by the MonitorMagic run task and every request task, and StopAsync
        /// cancels it.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource = new();
        /// <summary>
        /// Outstanding tasks, accessed under lock(_tasks) both by the notification callback and by
        /// StopAsync.
        /// </summary>
        private readonly List<Task> _tasks = [];
        /// <summary>
        /// Handlers keyed by request type. StartAsync adds MonitorMagic only when it is configured;
        /// otherwise requests of that type fail with NotSupportedException.
        /// </summary>
        private readonly Dictionary<AgentRequestType, IAgentRequestHandler> _requestHandlers = new()
        {
            [AgentRequestType.Internal] = new InternalRequestHandler(),
            [AgentRequestType.WebQuery] = new WebQueryRequestHandler()
        };
        /// <summary>
        /// Null until StartAsync creates it, so a request executed before then throws
        /// InvalidOperationException.
        /// </summary>
        private DrameVoClient? _drameVoClient;

        public AgentEngine(AgentConfiguration agentConfiguration, ILoggerFactory loggerFactory)
        {
            _agentConfiguration = agentConfiguration;
            _loggerFactory = loggerFactory;
            _logger = loggerFactory.CreateLogger<AgentEngine>();
            // Defaults to 5 when MaxConcurrentRequests is null. For example, a value of 2 lets two
            // requests run while the rest wait.
            _requestSemaphore = new SemaphoreSlim(agentConfiguration.MaxConcurrentRequests ?? 5);
        }

        public EngineState State { get; private set; } = EngineState.Unknown;

        public async Task StartAsync(CancellationToken cancellationToken)
        {
            State = EngineState.Starting;
            _logger.LogInformation((int)EventId.Starting, "Agent {ConnectionId} starting against {ApiUrl}...", _agentConfiguration.ConnectionId, _agentConfiguration.ApiUrl);

            var drameVoClientOptions = await _agentConfiguration.GetDrameVoClientOptionsAsync(cancellationToken).ConfigureAwait(false);
            _drameVoClient = new DrameVoClient(drameVoClientOptions, _loggerFactory.CreateLogger<DrameVoClient>());

            if (_agentConfiguration.MonitorMagic is not null)
            {
                var agentConfigurationOptions = Options.Create(_agentConfiguration);
                // Backs the MonitorMagic engine with a SQLite database at the configured
                // connection string.
                var monitorMagicEngine = new MonitorMagicEngine(
                    agentConfigurationOptions,
                    new DbContextOptionsBuilder<NodeDbContext>().UseSqlite(_agentConfiguration.MonitorMagic.SqlLiteConnectionString).Options,
                    new AgentCompiler(agentConfigurationOptions, _loggerFactory.CreateLogger<AgentCompiler>()),
                    new PropertyTools(agentConfigurationOptions),
                    new SnmpClient(agentConfigurationOptions, _loggerFactory.CreateLogger<SnmpClient>()),
                    _loggerFactory);
                // The same engine object that runs in the background also answers MonitorMagic
                // requests.
                _requestHandlers[AgentRequestType.MonitorMagic] = monitorMagicEngine;
                // The run task is tracked so that StopAsync waits for it after cancelling.
                _tasks.Add(monitorMagicEngine.RunAsync(_cancellationTokenSource.Token));
            }

            // Subscribing comes last, so the client and every handler exist before any request
            // notification is handled.
            await _drameVoClient.SubscribeAsync(OnAgentRequestNotificationAsync, NotificationSubject.AgentRequest, NotificationType.Create).ConfigureAwait(false);

            State = EngineState.Started;
            _logger.LogInformation((int)EventId.Started, "Agent {ConnectionId} started.", _agentConfiguration.ConnectionId);
        }

        public async Task StopAsync(CancellationToken cancellationToken)
        {
            State = EngineState.Stopping;
            _logger.LogInformation((int)EventId.Stopping, "Agent {ConnectionId} stopping...", _agentConfiguration.ConnectionId);

            // Cancelling first lets running tasks wind down before they are awaited.
            await _cancellationTokenSource.CancelAsync().ConfigureAwait(false);
            Task[] tasks;
            lock (_tasks)
            {
                // Takes a snapshot under the lock, because the callback can change the list while
                // StopAsync awaits.
                tasks = [.. _tasks];
            }
            // WaitAsync bounds the wait by the caller's token; it does not stop the tasks
            // themselves.
            await Task.WhenAll(tasks).WaitAsync(cancellationToken).ConfigureAwait(false);
            // The client is disposed only after the tasks finish, because they use it.
            _drameVoClient?.Dispose();

            State = EngineState.Stopped;
            _logger.LogInformation((int)EventId.Stopped, "Agent {ConnectionId} stopped.", _agentConfiguration.ConnectionId);
        }

        private Task OnAgentRequestNotificationAsync(SignalRNotification signalRNotification)
        {
            lock (_tasks)
            {
                // Prunes finished tasks so the list does not grow with every notification.
                _tasks.RemoveAll(task => task.IsCompleted);
                // The task is started but not awaited, so the callback returns at once. Guid.Parse
                // throws for a SubjectId that is not a Guid, and then no task is added.
                _tasks.Add(ExecuteRequestAsync(Guid.Parse(signalRNotification.SubjectId), _cancellationTokenSource.Token));
            }
            return Task.CompletedTask;
        }

        private async Task ExecuteRequestAsync(Guid agentRequestId, CancellationToken cancellationToken)
        {
            try
            {
                // If cancellation comes while waiting here, no slot was taken, so nothing is
                // released and the outer catch logs it.
                await _requestSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
                try
                {
                    var drameVoClient = _drameVoClient ?? throw new InvalidOperationException("The engine has not started.");
                    var agentRequest = await drameVoClient.GetAgentRequestAsync(agentRequestId, cancellationToken).ConfigureAwait(false);
                    // Requests for another connection ID are left untouched, and no update is sent
                    // for them.
                    if (agentRequest.ConnectionId != _agentConfiguration.ConnectionId)
                    {
                        return;
                    }

                    try
                    {
                        var requestHandler = _requestHandlers.GetValueOrDefault(agentRequest.Type)
                            ?? throw new NotSupportedException($"This agent has no handler for {nameof(AgentRequestType)} {agentRequest.Type}.");
                        await requestHandler.ExecuteRequestAsync(agentRequest, _logger, cancellationToken).ConfigureAwait(false);
                    }
                    catch (Exception ex) when (ex is not OperationCanceledException || cancellationToken.IsCancellationRequested == false)
                    {
                        _logger.LogWarning(ex, "Agent request {AgentRequestId} of type {AgentRequestType} failed: {Message}", agentRequestId, agentRequest.Type, ex.Message);
                        agentRequest.Exception = new ExceptionModel { Message = ex.Message };
                    }

                    // Sends the request back both on success and after a recorded failure.
                    await drameVoClient.UpdateAgentRequestAsync(agentRequest, cancellationToken).ConfigureAwait(false);
                }
                finally
                {
                    // Always releases the slot taken above, even when the fetch or update throws.
                    _requestSemaphore.Release();
                }
            }
            catch (Exception ex)
            {
                // Catches everything so the tracked task never faults, covering fetch and update
                // failures and shutdown cancellation.
                _logger.LogError((int)EventId.UnhandledException, ex, "Agent request {AgentRequestId} could not be answered: {Message}", agentRequestId, ex.Message);
            }
        }
    }
}
