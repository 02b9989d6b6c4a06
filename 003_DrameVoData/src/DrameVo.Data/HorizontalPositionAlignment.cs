/*
 * Horizontal alignment choices; Inline comes first, so it is 0 and the default.
 */
namespace DrameVo.Data;

public enum HorizontalPositionAlignment
{
	Inline,
	Left,
	Center,
	Right,
	Inside,
	Outside
}
