/*
 * Declares a marker interface with no members, in the shared API namespace.
 */
namespace DrameVo.Api.Shared;

public interface IMessage
{
}
