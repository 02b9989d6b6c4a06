/*
 * Identifies which part of an incident or problem specification a test targets, and encodes that
 * part in the number. The thousands digit gives the section: 0 for core fields, 1000 for comments,
 * 2000 for mappings and 3000 for actions. Problem members add 10000, so ProblemSpecCommentSubject
 * is 10000 + 1000 + 3 = 11003, matching IncidentSpecCommentSubject at 1003.
 */
using System.ComponentModel;

namespace DrameVo.Data;

public enum EventManagerTestTargetType
{
	/// <summary>
	/// Undefined is 0, yet its Description reads "Unknown".
	/// </summary>
	[Description("Unknown")]
	Undefined = 0,

	[Description("Alert Count Query")]
	IncidentSpecAlertCountQuery = 1,

	[Description("Condition")]
	IncidentSpecCondition = 2,

	[Description("Create Condition")]
	IncidentSpecCreateCondition = 3,

	[Description("Incident Query")]
	IncidentSpecIncidentQuery = 4,

	[Description("Problem Signature")]
	IncidentSpecProblemSignature = 5,

	[Description("Comment Body")]
	IncidentSpecCommentBody = 1001,

	[Description("Comment Condition")]
	IncidentSpecCommentCondition = 1002,

	[Description("Comment Subject")]
	IncidentSpecCommentSubject = 1003,

	[Description("Comment Override Type")]
	IncidentSpecCommentOverrideType = 1004,

	[Description("Comment Payload")]
	IncidentSpecCommentPayload = 1005,

	[Description("Mapping Condition")]
	IncidentSpecMappingCondition = 2001,

	[Description("Mapping Expression")]
	IncidentSpecMappingExpression = 2002,

	[Description("Action Action")]
	IncidentSpecActionAction = 3001,

	[Description("Action Condition")]
	IncidentSpecActionCondition = 3002,


	/// <summary>
	/// Problem members reuse the incident Description texts, so "Comment Body" labels both 1001 and
	/// 11001. The label alone does not tell which member is meant.
	/// </summary>
	[Description("Condition")]
	ProblemSpecCondition = 10001,

	[Description("Incident Query")]
	ProblemSpecIncidentQuery = 10002,

	[Description("Problem Query")]
	ProblemSpecProblemQuery = 10003,

	[Description("Comment Body")]
	ProblemSpecCommentBody = 11001,

	[Description("Comment Condition")]
	ProblemSpecCommentCondition = 11002,

	[Description("Comment Subject")]
	ProblemSpecCommentSubject = 11003,

	[Description("Comment Override Type")]
	ProblemSpecCommentOverrideType = 11004,

	[Description("Comment Payload")]
	ProblemSpecCommentPayload = 11005,

	[Description("Mapping Condition")]
	ProblemSpecMappingCondition = 12001,

	[Description("Mapping Expression")]
	ProblemSpecMappingExpression = 12002,

	[Description("Action Action")]
	ProblemSpecActionAction = 13001,

	[Description("Action Condition")]
	ProblemSpecActionCondition = 13002,
}
