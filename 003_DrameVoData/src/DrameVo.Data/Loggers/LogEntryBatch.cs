/*
 * Wraps a list of LogEntry records under the JSON name LogEntries.
 */
using System.Text.Json.Serialization;

namespace DrameVo.Data.Loggers;

public class LogEntryBatch
{
    [JsonPropertyName("LogEntries")]
    public required List<LogEntry> LogEntries { get; set; } = [];
}
