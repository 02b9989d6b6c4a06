/*
 * Answers a single internal request, GetVersion, with the handler assembly's version as a scalar.
 * Any other Content throws NotSupportedException, which the engine records on the request.
 */
using DrameVo.Api.Shared.Agent;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent.RequestHandlers
{
    /// <summary>
    /// Answers the agent's own <see cref="InternalAgentRequest"/>s, named by the request's Content.
    /// </summary>
    internal class InternalRequestHandler : IAgentRequestHandler
    {
        public Task ExecuteRequestAsync(
            AgentRequest agentRequest,
            ILogger logger,
            CancellationToken cancellationToken)
        {
            if (agentRequest.Content != nameof(InternalAgentRequest.GetVersion))
            {
                throw new NotSupportedException($"Unknown {nameof(InternalAgentRequest)}: {agentRequest.Content}");
            }

            agentRequest.AgentResponseType = AgentResponseType.Scalar;
            // Null when the assembly name carries no version.
            agentRequest.ResponseScalar = typeof(InternalRequestHandler).Assembly.GetName().Version?.ToString();
            return Task.CompletedTask;
        }
    }
}
