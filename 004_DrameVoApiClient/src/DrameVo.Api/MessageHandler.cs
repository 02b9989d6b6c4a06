/*
 * Wraps each HTTP call: it logs the request and response at Debug level when that level is
 * enabled, adds configured custom headers, sends through a Polly retry policy, and records the
 * server's ApiVersion header. Reaching the API version through a static field means every handler
 * instance in the process shares the last value seen.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using DrameVo.Api.Models;
using DrameVo.Api.Shared;
using Microsoft.Extensions.Logging;
using Polly;
using Polly.Extensions.Http;
using Polly.Retry;

namespace DrameVo.Api;

public class MessageHandler : DelegatingHandler
{
    #region Private fields
    
    /// <summary>
    /// Starts empty and is shared by all instances. It is written only through SetApiVersion, and
    /// only when a response carries a different value.
    /// </summary>
    private static volatile string _apiVersion = string.Empty;

    private readonly ILogger _logger;
    private readonly DrameVoClientOptions _drameVoClientOptions;
    private readonly LogLevel _levelToLogAt;

    #endregion

    #region Constructor

    public MessageHandler(HttpMessageHandler innerHandler, DrameVoClientOptions drameVoClientOptions,
        ILogger logger) : base(innerHandler)
    {
        _logger = logger;
        _drameVoClientOptions = drameVoClientOptions;

        // The level is fixed at Debug, so request and response bodies are read and logged only
        // when the logger has Debug enabled.
        _levelToLogAt = LogLevel.Debug;
    }
    #endregion

    #region Private Methods

    private static void SetApiVersion(string apiVersion)
        => Interlocked.Exchange(ref _apiVersion, apiVersion);

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        #region Log request
        if (_logger.IsEnabled(_levelToLogAt))
        {
            // Failures while logging only produce a warning, so the actual send still goes ahead.
            try
            {
                _logger.Log(_levelToLogAt, "Request: {Method} {Uri}", request.Method, request.RequestUri);

                if (request?.Content != null)
                {
                    _logger.Log(_levelToLogAt, "RequestContent\r\n{RequestContent}",
                        await request.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false));
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Failed to log request content");
            }
        }
        #endregion


        //variables to log response and pass forward
        #region Direct API Call

        if (_drameVoClientOptions.CustomHeaders != null &&
            _drameVoClientOptions.CustomHeaders.Count > 0)
        {
            foreach (var header in _drameVoClientOptions.CustomHeaders)
            {
                // A header already set on the request wins over a configured custom header with
                // the same name.
                if (!request.Headers.Contains(header.Key))
                {
                    request.Headers.Add(header.Key, header.Value);
                }
            }
        }

        // Get Response with Polly retry
        var response =
            await GetRetryPolicy(request).ExecuteAsync(async () =>
                await base.SendAsync(request, cancellationToken).ConfigureAwait(false)).ConfigureAwait(false);

        // Only the first value of the header is used, and responses without the header leave the
        // stored version unchanged.
        if (response.Headers.TryGetValues("ApiVersion", out var apiVersionHeaderValues))
        {
            var apiVersion = apiVersionHeaderValues.FirstOrDefault();
            if (apiVersion != null && apiVersion != _apiVersion)
            {
                SetApiVersion(apiVersion);
            }
        }

        #endregion

        #region Log response
        
        // Runs on the final response returned by the retry policy, so responses from earlier
        // failed attempts are not logged here.
        if (_logger.IsEnabled(_levelToLogAt))
        {
            try
            {
                _logger.Log(_levelToLogAt, "Response: {StatusCode} {ReasonPhrase}", (int)response.StatusCode,
                    response.ReasonPhrase);

                if (response.Content != null)
                {
                    _logger.Log(_levelToLogAt, "ResponseContent\r\n{ResponseContent}",
                        await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false));
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Failed to log response content");
            }
        }
        #endregion

        // A non-success status is returned rather than thrown; once retries run out, the last
        // transient failure response is what the caller gets.
        return response;
    }

    /// <summary>
    /// HandleTransientHttpError covers HttpRequestException, 5xx and 408 results, and each retry
    /// resends the same request object. With the defaults of RetryCount 5 and RetryDelayMs 2000 ms,
    /// there are up to 6 attempts with a fixed 2 s wait between them, about 10 s of waiting in
    /// total.
    /// </summary>
    private AsyncRetryPolicy<HttpResponseMessage> GetRetryPolicy(HttpRequestMessage request) =>
        HttpPolicyExtensions.HandleTransientHttpError()
            .WaitAndRetryAsync(_drameVoClientOptions.RetryCount,
                _ => _drameVoClientOptions.RetryDelayMs,
                (exception, timeSpan, retryCount, _) =>
                {
                    try
                    {
                        _logger.LogInformation(
                            "Request {RequestUri} failed [{RetryCount}/{RetryLimit}] time(s){Status}. \r\n{Message}",
                            request.RequestUri, retryCount, _drameVoClientOptions.RetryCount,
                            exception.Result != null ? $" with the status {exception.Result.StatusCode}" : "",
                            exception.Exception?.Message ?? "(No extra exception message)");
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex,
                            "There was a problem logging the request failure {LoggingException}: RetryCount: {RetryCount}/{RetryLimit}\nRequest: {Request}\nOriginalException: {OriginalException}",
                            ex.Message, retryCount, _drameVoClientOptions.RetryCount, request.RequestUri,
                            exception.Exception?.Message ?? exception.Result?.StatusCode.ToString() ?? "(No exception info)");
                        // Rethrowing lets the logging failure escape from the retry callback and
                        // out of ExecuteAsync, so no further attempts are made.
                        throw;
                    }
                });

    #endregion
}
