/*
 * Contract for a component that is started and stopped asynchronously, with each step taking a
 * cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent
{
    public interface IEngine
    {
        Task StartAsync(CancellationToken cancellationToken);

        Task StopAsync(CancellationToken cancellationToken);
    }
}
