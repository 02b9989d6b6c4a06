/*
 * Holds one time entry, with its duration in seconds and hours.
 */
namespace DrameVo.Data;

public class ProjectTimeEntry : IdentifiedItem
{
    /// <summary>
    /// Truncates rather than rounds to two decimals, so 3599 seconds gives 0.99 hours.
    /// </summary>
    public decimal DurationHours => Math.Truncate((decimal)DurationSeconds / 3600 * 100) / 100;

    public int DurationSeconds { get; set; }
    public DateTimeOffset Start { get; set; }
    public DateTimeOffset? Stop { get; set; }
    public long TogglId { get; set; }
}
