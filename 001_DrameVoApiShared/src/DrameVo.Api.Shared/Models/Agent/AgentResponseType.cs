/*
 * Shapes an agent response can take, with Unknown as zero.
 */
namespace DrameVo.Api.Shared.Agent;

public enum AgentResponseType
{
    Unknown = 0,
    Scalar = 1,
    Table = 2,
    Json = 3
}
