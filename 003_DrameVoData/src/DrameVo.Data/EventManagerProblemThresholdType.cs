/*
 * Problem threshold kind: None (0), Alert (1) or Incident (2).
 */
namespace DrameVo.Data;

public enum EventManagerProblemThresholdType
{
	None = 0,
	Alert = 1,
	Incident = 2,
}
