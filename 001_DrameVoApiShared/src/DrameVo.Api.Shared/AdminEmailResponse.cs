/*
 * Declares an empty class in the shared API namespace, with no members.
 */
namespace DrameVo.Api.Shared;

public class AdminEmailResponse
{
}
