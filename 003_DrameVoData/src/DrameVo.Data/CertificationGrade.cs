/*
 * Grades a certification attempt; each Description repeats the member's name, and Unknown is 0.
 */
using System.ComponentModel;

namespace DrameVo.Data;

public enum CertificationGrade
{
	[Description("Unknown")]
	Unknown,
	
	[Description("Passed")]
	Passed,
	
	[Description("Failed")]
	Failed,
	
	[Description("Abandoned")]
	Abandoned,
}
