/*
 * Feedback category. Happy's label reads "Compliments", and Unknown and Neutral are the only
 * members marked ExcludeEnum.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data;

public enum FeedbackRatingType
{
	[Description("Unknown")]
	[ExcludeEnum]
	Unknown = 0,
	[Description("Compliments")]
	Happy = 1,
	[Description("Neutral")]
	[ExcludeEnum]
	Neutral = 2,
	[Description("Bug Report")]
	BugReport = 3,
	[Description("Feature Request")]
	FeatureRequest = 4,
	[Description("Support Request")]
	SupportRequest = 5,
}
