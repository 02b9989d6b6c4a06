/*
 * Raised for a node id that matches no node; the message includes the id.
 */
using System;

namespace DrameVo.Agent.Exceptions
{
    public class NodeNotFoundException : Exception
    {
        public NodeNotFoundException(Guid nodeId) 
            : base($"Node {nodeId} not found.")
        {
        }
    }
}
