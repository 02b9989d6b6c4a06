/*
 * Entry point of the agent process. SIGINT and SIGTERM cancel a shared token instead of
 * terminating the process. RunAsync loads and validates the configuration, optionally delays,
 * starts one AgentEngine per configured agent and then waits until cancelled. The process exit
 * code is the ExitCode that RunAsync returns, and every engine that was added is stopped in the
 * finally block.
 */
using DrameVo.Agent.Config;
using DrameVo.Agent.Exceptions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent
{
    internal static class Program
    {
        private static async Task<int> Main(string[] args)
        {
            using var cancellationTokenSource = new CancellationTokenSource();
            void Cancel(PosixSignalContext context)
            {
                // Setting Cancel suppresses the default termination, so the engine stops in
                // RunAsync can still run.
                context.Cancel = true;
                cancellationTokenSource.Cancel();
            }
            using var interruptRegistration = PosixSignalRegistration.Create(PosixSignal.SIGINT, Cancel);
            using var terminateRegistration = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Cancel);

            return (int)await RunAsync(args, cancellationTokenSource.Token).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads the configuration (appsettings.json beside the program, environment, command line),
        /// then runs one engine per configured agent until cancelled.
        /// </summary>
        internal static async Task<ExitCode> RunAsync(string[] args, CancellationToken cancellationToken)
        {
            // Disposed only after the finally block, so engines can still log while they stop.
            using var loggerFactory = LoggerFactory.Create(builder => builder.AddConsole());
            var logger = loggerFactory.CreateLogger(typeof(Program));
            var engines = new List<IEngine>();
            try
            {
                // Later sources override earlier ones: command-line arguments beat environment
                // variables, which beat appsettings.json. The file may be absent.
                var configuration = new ConfigurationBuilder()
                    .SetBasePath(AppContext.BaseDirectory)
                    .AddJsonFile("appsettings.json", optional: true)
                    .AddEnvironmentVariables()
                    .AddCommandLine(args)
                    .Build()
                    .Get<Configuration>() ?? throw new ConfigurationException("The configuration is empty.");
                configuration.Validate();

                // The pattern is false for null and for values of zero or less, so no delay
                // happens then.
                if (configuration.StartUpDelaySeconds is > 0)
                {
                    await Task.Delay(TimeSpan.FromSeconds(configuration.StartUpDelaySeconds.Value), cancellationToken).ConfigureAwait(false);
                }

                foreach (var agentConfiguration in configuration.Agents)
                {
                    var engine = new AgentEngine(agentConfiguration, loggerFactory);
                    // The engine is added before StartAsync, so an engine whose start fails is
                    // still stopped in finally.
                    engines.Add(engine);
                    await engine.StartAsync(cancellationToken).ConfigureAwait(false);
                }

                // SuppressThrowing makes cancellation end the wait normally, so RunCancelled is
                // returned without an exception.
                await Task.Delay(Timeout.Infinite, cancellationToken).ConfigureAwait(ConfigureAwaitOptions.SuppressThrowing);
                return ExitCode.RunCancelled;
            }
            catch (ConfigurationException ex)
            {
                logger.LogCritical(ex, "Configuration error: {Message}", ex.Message);
                return ExitCode.ConfigurationException;
            }
            catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
            {
                return ExitCode.RunCancelled;
            }
            catch (Exception ex)
            {
                logger.LogCritical((int)EventId.UnhandledException, ex, "Unhandled exception: {Message}", ex.Message);
                return ExitCode.UnexpectedException;
            }
            finally
            {
                foreach (var engine in engines)
                {
                    // CancellationToken.None keeps the stops from being cut short by the run
                    // token, which is already cancelled.
                    await engine.StopAsync(CancellationToken.None).ConfigureAwait(false);
                }
            }
        }
    }
}
