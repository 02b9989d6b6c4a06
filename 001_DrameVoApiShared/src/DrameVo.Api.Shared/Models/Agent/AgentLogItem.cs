/*
 * Timestamped log entry that an agent can return with a request's response.
 */
namespace DrameVo.Api.Shared.Agent;

public class AgentLogItem
{
    public AgentLogItem()
    {
    }

    public AgentLogItem(AgentLogLevel level, string message)
    {
        Level = level;
        Message = message;
        // DateTimeUtc is set only by this constructor; the parameterless one leaves it at the
        // default value.
        DateTimeUtc = DateTimeOffset.UtcNow;
    }

    public DateTimeOffset DateTimeUtc { get; set; }

    public AgentLogLevel Level { get; set; }

    public string Message { get; set; } = string.Empty;
}
