/*
 * Reconnect policy for a SignalR hub connection. The first retry happens at once; each later one
 * waits a fixed five seconds. It never returns null, and a null delay is what would tell SignalR
 * to stop, so reconnecting continues without end.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;

namespace DrameVo.Api;

sealed class SignalRRetryPolicy : IRetryPolicy
{
    private readonly ILogger _logger;
    private readonly TimeSpan _retryInterval;

    public SignalRRetryPolicy(ILogger logger)
    {        
        _logger = logger;
        _retryInterval = TimeSpan.FromSeconds(5); 
    }

    public TimeSpan? NextRetryDelay(RetryContext retryContext)
    {
        // PreviousRetryCount is 0 only on the first attempt after a disconnect, so attempt two
        // onward takes this branch and waits five seconds each time.
        if (retryContext.PreviousRetryCount > 0)
        {
            _logger.LogDebug(retryContext.RetryReason, "SignalR retry due to {Reason} - delay waiting for {Delay:N0}s - waited a total of {TotalWaitTime:N0}s...", retryContext.RetryReason?.Message, _retryInterval.TotalSeconds, retryContext.ElapsedTime.TotalSeconds);
            return _retryInterval;
        }

        _logger.LogDebug(retryContext.RetryReason, "SignalR initial immediate connection retry due to {Reason}...", retryContext.RetryReason?.Message);
        return TimeSpan.Zero;
    }
}
