/*
 * Ten break kinds numbered implicitly from 0 in declaration order, so inserting a member shifts
 * every later value.
 */
namespace DrameVo.Data
{
    public enum BreakType
    {
        ColumnBreak,
        LineBreak,
        LineBreakClearLeft,
        LineBreakClearRight,
        PageBreak,
        SectionBreakContinuous,
        SectionBreakEvenPage,
        SectionBreakNextPage,
        SectionBreakOddPage,
        TextWrappingBreak
    }
}
