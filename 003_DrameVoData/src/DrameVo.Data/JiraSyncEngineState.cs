/*
 * States of the sync engine: Idle (0), Syncing, CaughtUp and Error.
 */
namespace DrameVo.Data;

public enum JiraSyncEngineState
{
	Idle = 0,
	Syncing = 1,
	CaughtUp = 2,
	Error = 3,
}
