/*
 * Result of checking a connection, with fixed values 0 to 4; the Description attributes supply
 * readable labels such as "Partially Valid".
 */
using System.ComponentModel;

namespace DrameVo.Data;

public enum ConnectionStatus
{
	[Description("Unknown")]
	Unknown = 0,
	
	[Description("Valid")]
	Valid = 1,
	
	[Description("Invalid")]
	Invalid = 2,
	
	[Description("Partially Valid")]
	PartiallyValid = 3,
	
	[Description("Not Supported / Implemented")]
	NotSupportedOrNotImplemented = 4
}
