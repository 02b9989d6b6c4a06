/*
 * Help categories, each with a Description label and, for six of them, a TreeIcon icon class. The
 * numbers are set explicitly and skip 4 and 5, so each name keeps its value no matter how members
 * are ordered or added.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data;

public enum ReportMagicHelpCategory
{
	[TreeIcon("fa-regular fa-circle-info")]
	[Description("Getting Started")]
	GettingStarted = 0,

	[TreeIcon("fa-regular fa-plug-circle-check")]
	[Description("Connections and Agents")]
	ConnectionsAndAgents = 1,

	[TreeIcon("fa-regular fa-file-pen")]
	[Description("Writing Reports")]
	WritingReports = 2,

	[TreeIcon("fa-regular fa-robot")]
	[Description("API Access")]
	ApiAccess = 3,

	/// <summary>
	/// Has no TreeIcon attribute; neither do Miscellaneous, ReleaseNotes or AlertMagic.
	/// </summary>
	[Description("Advanced")]
	Advanced = 6,

	[TreeIcon("fa-regular fa-scale-balanced")]
	[Description("Legal")]
	Legal = 7,

	[TreeIcon("fa-regular fa-mask")]
	[Description("SuperAdmin")]
	SuperAdmin = 8,

	[Description("Miscellaneous")]
	Miscellaneous = 9,

	[Description("Release Notes")]
	ReleaseNotes = 10,

	[Description("AlertMagic")]
	AlertMagic = 11
}
