/*
 * Kinds of agent request; WebQuery carries a "Web Query" display description.
 */
using System.ComponentModel;

namespace DrameVo.Api.Shared.Agent;

public enum AgentRequestType
{
    Unknown = 1,
    Sql = 2,
    Powershell = 3,
    GroovyScript = 4,
    CSharp = 5,
    Internal = 6,
    Postgres = 7,
    MonitorMagic = 8,

    [Description("Web Query")] WebQuery = 9
}
