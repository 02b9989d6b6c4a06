/*
 * Picks what a test override targets: payload field, variable, incident field or problem field.
 */
using System.ComponentModel;

namespace DrameVo.Data;

public enum EventManagerTestOverrideType
{
	[Description("Payload Field")]
	PayloadField = 0,
	[Description("Variable")]
	Variable = 1,
	[Description("Incident Field")]
	IncidentField = 2,
	[Description("Problem Field")]
	ProblemField = 3,
}
