/*
 * Kinds of routing rule owner; values start at 1, so a default of 0 matches no member.
 */
namespace DrameVo.Data;

public enum RoutingRuleOwnerType
{
	WebHook = 1,
	SyncVersion = 2,
}
