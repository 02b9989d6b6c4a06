/*
 * Kinds of report schedule; an unset value is 0, which reads as Unknown.
 */
namespace DrameVo.Data;

public enum ReportScheduleType
{
	Unknown = 0,
	/// <summary>
	/// Implicitly numbered from 1 to 5 in declaration order.
	/// </summary>
	Production,
	Free,
	HtmlDocumentJob,
	RmScriptDocumentJob,
	ReportStudio,
}
