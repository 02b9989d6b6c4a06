/*
 * Contract for an asynchronous, cancellable compile that yields a NodeTypeAssemblyAndMetadata.
 */
using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent.MonitorMagic.Interfaces
{
    public interface IAgentCompiler
    {
        Task<NodeTypeAssemblyAndMetadata> CompileAsync(CancellationToken cancellationToken);
    }
}
