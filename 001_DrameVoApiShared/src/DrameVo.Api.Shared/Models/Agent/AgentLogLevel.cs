/*
 * Severity levels for agent log items, ordered from Debug up to None.
 */
namespace DrameVo.Api.Shared.Agent;

public enum AgentLogLevel
{
    Debug = 0,
    Information = 1,
    Warning = 2,
    Error = 3,
    None = 4
}
