/*
 * Four due-date states; None is 0, the default for unset fields.
 */
namespace DrameVo.Data.Enums.ProMagic;

public enum ProjectIssueDueDateStatus
{
    None,
    OnTrack,
    NearlyDue,
    Overdue
}
