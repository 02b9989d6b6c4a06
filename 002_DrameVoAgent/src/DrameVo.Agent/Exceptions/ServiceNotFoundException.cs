/*
 * Raised when no service of the type argument exists; the message names that type.
 */
using System;

namespace DrameVo.Agent.Exceptions
{
    public class ServiceNotFoundException<TRequired> : Exception
    {
        public ServiceNotFoundException() : base($"No service of type {typeof(TRequired)} was found.")
        {
        }
    }
}
