/*
 * Internal contract for an engine whose work runs in a single cancellable asynchronous call.
 */
using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent.MonitorMagic.Interfaces
{
    internal interface INodeEngine
    {
        internal Task RunAsync(CancellationToken cancellationToken);
    }
}
