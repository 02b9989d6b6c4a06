/*
 * What a horizontal position is measured from; Inline is implicitly 0 and the rest run 1 to 7.
 */
namespace DrameVo.Data;

public enum HorizontalPositionRelativeTo
{
	Inline,
    Margin = 1,
	Column = 2,
	Page = 3,
	InsideMargin = 4,
	OutsideMargin = 5,
    LeftMargin = 6,
    RightMargin = 7
}
