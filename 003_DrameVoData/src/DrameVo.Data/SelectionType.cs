/*
 * Selection positions; Unknown is 0, Start 1, then End 2, Middle 3, StartEnd 4.
 */
namespace DrameVo.Data;

public enum SelectionType
{
	Unknown = 0,
	Start = 1,
	End,
	Middle,
	StartEnd
}
