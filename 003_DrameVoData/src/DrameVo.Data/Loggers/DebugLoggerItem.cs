/*
 * One captured debug message with its level, UTC capture time and tag, as built by DebugLogger.
 */
using Microsoft.Extensions.Logging;

namespace DrameVo.Data.Loggers;

public class DebugLoggerItem
{
    public LogLevel LogLevel { get; set; }

    public DateTime Timestamp { get; set; }

    public string Message { get; set; } = string.Empty;

    public string Tag { get; set; } = string.Empty;
}
