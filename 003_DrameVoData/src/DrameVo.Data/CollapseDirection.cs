/*
 * A two-way choice for collapsing: Start (0) or End (1).
 */
namespace DrameVo.Data;

public enum CollapseDirection
{
	Start,
	End,
}
