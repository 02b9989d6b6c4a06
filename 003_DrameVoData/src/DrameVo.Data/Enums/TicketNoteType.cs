namespace DrameVo.Data;

/// <summary>
/// The classification of a ticket note, determining how it is displayed.
/// </summary>
public enum TicketNoteType
{
    Comment,
    WorkLog,
    SystemGenerated
}
