/*
 * Feedback priority whose numbers do not follow severity order: Major is 0, Trivial 1, Minor 2,
 * Critical 3 and Blocker 4.
 */
using System.ComponentModel;

namespace DrameVo.Data;

public enum FeedbackPriority
{
	[Description("Major")]
	Major = 0,
	[Description("Trivial")]
	Trivial = 1,
	[Description("Minor")]
	Minor = 2,
	[Description("Critical")]
	Critical = 3,
	[Description("Blocker")]
	Blocker = 4
}
