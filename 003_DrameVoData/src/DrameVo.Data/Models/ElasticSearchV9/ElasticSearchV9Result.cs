/*
 * Pairs an entity id with the log entries gathered for it.
 */
namespace DrameVo.Data.Models.ElasticSearchV9;

public class ElasticSearchV9Result
{
    public int EntityId { get; set; }

    public List<string> LogEntries { get; set; } = [];
}
