/*
 * Contract for carrying out a single AgentRequest, with the caller supplying the logger to write
 * to and a cancellation token.
 */
using DrameVo.Api.Shared.Agent;
using Microsoft.Extensions.Logging;
using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent.RequestHandlers
{
    public interface IAgentRequestHandler
    {
        Task ExecuteRequestAsync(
            AgentRequest agentRequest,
            ILogger logger,
            CancellationToken cancellationToken);
    }
}
