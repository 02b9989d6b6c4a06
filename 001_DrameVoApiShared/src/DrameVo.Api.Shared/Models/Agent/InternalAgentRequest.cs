/*
 * Internal agent request kinds, with GetVersion as the only value.
 */
namespace DrameVo.Api.Shared.Agent;

public enum InternalAgentRequest
{
    GetVersion
}
