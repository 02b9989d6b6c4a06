/*
 * Raised when no ancestor of a node has the named property; the message gives the property, the
 * node id and the full required type.
 */
using System;

namespace DrameVo.Agent.Exceptions
{
    public class PropertyNotFoundException<TRequired> : Exception
    {
        public PropertyNotFoundException(string propertyName, Guid nodeId) 
            : base($"No property with name {propertyName} was found on any ancestor of node {nodeId}. ({typeof(TRequired)}) was required.")
        {
        }
    }
}
