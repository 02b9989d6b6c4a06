/*
 * Decides whether an exception is worth retrying. It checks the exception's own type first and
 * otherwise walks the InnerException chain, so a wrapper around a network error still counts as
 * transient. The chain ends in false when it reaches null.
 */
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

namespace DrameVo.Api;

public static class TransientExceptionClassifier
{
    public static bool IsTransient(Exception? exception, bool treatHttpTimeoutAsTransient = false)
    {
        switch (exception)
        {
            case null:
                return false;

            case HttpRequestException:
                return true;

            case SocketException:
                return true;

            case IOException:
                return true;

            // Catch SocketsHttpHandler.ConnectCallback timeouts  
            case TaskCanceledException tce:
                // A TaskCanceledException whose token is default was not cancelled through a
                // caller's token, for example an HttpClient timeout, and counts as transient. With
                // the flag set, an inner TimeoutException also counts. Otherwise the inner
                // exception decides.
                return (treatHttpTimeoutAsTransient && tce.InnerException is TimeoutException) || tce.CancellationToken == default ?
                    true :
                    IsTransient(tce.InnerException, treatHttpTimeoutAsTransient);

            default:
                return IsTransient(exception.InnerException, treatHttpTimeoutAsTransient);
        }
    }
}
