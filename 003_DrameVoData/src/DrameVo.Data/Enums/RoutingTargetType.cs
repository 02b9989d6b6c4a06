/*
 * Routing target kinds; None is 0, and the rest take 1 to 4 in order.
 */
namespace DrameVo.Data;

public enum RoutingTargetType
{
	None = 0,
	ConnectMagicSync,
	AlertIntegration,
    ReportMagicSchedule,
    SyncScript
}
