/*
 * Base exception for agent errors, with constructors for no arguments, a message, or a message
 * plus an inner exception.
 */
using System;

namespace DrameVo.Agent.Exceptions
{
    public class AgentException : Exception
    {
        public AgentException()
        {
        }

        public AgentException(string message) : base(message) { }

        public AgentException(string message, Exception innerException) : base(message, innerException) { }
    }
}
