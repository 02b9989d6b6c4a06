/*
 * Forwards every log call to an inner ILogger made from the given factory. While DebugEnabled is
 * true, it also records each formatted message in a list that callers read with GetLogs and empty
 * with ClearLogs.
 */
using Microsoft.Extensions.Logging;

namespace DrameVo.Data.Loggers;

public class DebugLogger : ILogger
{
    /// <summary>
    /// Messages shorter than this are stored whole; anything of this length or longer takes the
    /// chunked branch, even a message of exactly 32667 characters, which is stored as a single item
    /// labelled LOG [1/1].
    /// </summary>
    private const int SafeExcelCellTextLength = 32667;
    private readonly ILogger _logger;

    public bool DebugEnabled { get; set; }

    private readonly List<DebugLoggerItem> _logItems = new List<DebugLoggerItem>();

    public DebugLogger(ILoggerFactory loggerFactory, string categoryName)
    {
        ArgumentNullException.ThrowIfNull(loggerFactory, nameof(loggerFactory));

        _logger = loggerFactory.CreateLogger(categoryName);
    }

    IDisposable ILogger.BeginScope<TState>(TState state)
    {
        return _logger.BeginScope(state) ??
               throw new InvalidOperationException("Could not begin scope");
    }

    /// <summary>
    /// Reports Debug and above as enabled and Trace as disabled, regardless of DebugEnabled; Log
    /// does not consult this method.
    /// </summary>
    public bool IsEnabled(LogLevel logLevel)
    {
        return logLevel >= LogLevel.Debug;
    }

    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception,
        Func<TState, Exception?, string> formatter)
    {
        _logger.Log(logLevel, eventId, state, exception, formatter);

        if (DebugEnabled)
        {
            var rawMessage = formatter(state, exception);
            if (rawMessage.Length < SafeExcelCellTextLength)
            {
                _logItems.Add(new DebugLoggerItem
                {
                    Timestamp = DateTime.UtcNow,
                    Message = formatter(state, exception) ?? "",
                    LogLevel = logLevel,
                    Tag = "TODO"
                });
            }
            else
            {
                // Example: a 70000-character message splits into chunks of 32667, 32667 and 4666
                // characters, stored as LOG [1/3], [2/3] and [3/3], all at the same level.
                var messages = rawMessage.ToCharArray().Chunk(SafeExcelCellTextLength).ToList();
                var index = 0;
                var total = messages.Count();
                foreach (var message in messages)
                {
                    _logItems.Add(new DebugLoggerItem
                    {
                        Timestamp = DateTime.UtcNow,
                        Message = $"LOG [{++index}/{total}]: {new string(message)}",
                        LogLevel = logLevel,
                        Tag = "TODO"
                    });
                }
            }
        }
    }

    /// <summary>
    /// Returns the live list, not a copy, so a later ClearLogs also empties the list the caller
    /// holds.
    /// </summary>
    public List<DebugLoggerItem> GetLogs()
    {
        return _logItems;
    }

    public void ClearLogs()
    {
        _logItems.Clear();
    }
}
