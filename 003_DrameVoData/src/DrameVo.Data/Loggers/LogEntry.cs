/*
 * A serialisable log record whose JSON names are fixed by JsonPropertyName; every property is
 * required, so object initializers must set each one, including Id despite its Guid default.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;

namespace DrameVo.Data.Loggers;

public class LogEntry
{
    [Key]
    [JsonPropertyName("Id")]
    public required Guid Id { get; set; } = Guid.NewGuid();

    [JsonPropertyName("LogLevel")]
    public required LogLevel LogLevel { get; set; }

    [JsonPropertyName("Created")]
    public required DateTime Created { get; set; }

    [JsonPropertyName("Message")]
    public required string Message { get; set; } = string.Empty;

    [JsonPropertyName("ContextJson")]
    public required string ContextJson { get; set; }
}
