namespace DrameVo.Data;

/// <summary>
/// Priority classification for ticket handling and escalation.
/// </summary>
public enum TicketPriority
{
    Major
}
