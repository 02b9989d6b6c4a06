/*
 * Kinds of item a role permission applies to, each with a Description label; the default of 0 is
 * Unknown.
 */
using System.ComponentModel;

namespace DrameVo.Data;

public enum RolePermissionType
{
	[Description("Unknown")]
	Unknown = 0,
	[Description("Area")]
	Area,
	[Description("Folder")]
	Folder,
	[Description("Report Schedule")]
	ReportSchedule,
	[Description("Connection")]
	Connection,
}
