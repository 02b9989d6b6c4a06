using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent.MonitorMagic.Interfaces
{
    /// <summary>
    /// A MonitorMagic node type that is added as a child of other nodes; the engine calls its static members by reflection.
    /// </summary>
    public interface IAgentNode
    {
        /// <summary>
        /// Adds and removes the child nodes of this type under the parent node of the <paramref name="nodeSet"/>.
        /// </summary>
        static abstract Task UpdateChildrenAsync(INodeSet nodeSet, CancellationToken cancellationToken);
    }
}
