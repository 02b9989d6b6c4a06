/*
 * The AgentException thrown for invalid configuration; AgentConfiguration.Validate and
 * Configuration.Validate throw it for a missing or empty section or an unusable API URL.
 */
using System;

namespace DrameVo.Agent.Exceptions
{
    [Serializable]
    public class ConfigurationException : AgentException
    {
        public ConfigurationException()
        {
        }

        public ConfigurationException(string message)
            : base(message)
        {
        }

        public ConfigurationException(string message, Exception innerException) 
            : base(message, innerException)
        {
        }
    }
}
