/*
 * Carries a single folder count, which defaults to zero when never set.
 */
namespace DrameVo.Data.Models;

public class HighlightConnectionStats
{
    public int FolderCount { get; set; }
}
