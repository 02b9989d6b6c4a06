/*
 * Top-level configuration: the list of agents and an optional start-up delay in seconds. Validate
 * rejects a missing or empty agent list, then validates each agent in turn. The first invalid
 * agent's exception ends the loop, so later agents are not checked.
 */
using DrameVo.Agent.Exceptions;
using System;
using System.Collections.Generic;

namespace DrameVo.Agent.Config
{
    public class Configuration
    {
        public required IReadOnlyCollection<AgentConfiguration> Agents { get; init; }

        public double? StartUpDelaySeconds { get; init; }

        public void Validate()
        {
            if (Agents is null)
            {
                throw new ConfigurationException("The Agents section is missing from the configuration.");
            }

            if (Agents.Count < 1)
            {
                throw new ConfigurationException("At least 1 entry should be defined in the Agents array in the configuration.");
            }

            foreach (var agentConfig in Agents)
            {
                agentConfig.Validate();
            }
        }
    }
}
