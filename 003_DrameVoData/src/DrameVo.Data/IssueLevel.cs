/*
 * Severity from 0 to 5. All and Normal share 0, so they compare equal, and turning 0 into a name
 * may give either one.
 */
namespace DrameVo.Data;

public enum IssueLevel
{
	All = 0,
	Normal = 0,
	Info = 1,
	Warning = 2,
	Error = 3,
	Critical = 4,
	Fatal = 5
}
