/*
 * Serves the client tests as a small HTTP server on the loopback address. The constructor finds a
 * free port, starts an HttpListener on it and runs the serve loop in the background. Each request
 * is recorded with its method, unescaped URL and Authorization header, then answered with the
 * status and JSON body the test's function returns for that URL. Dispose closes the listener,
 * which ends the loop.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DrameVo.Tests.ApiClient;

/// <summary>
/// Plays the DrameVo API's side in the client tests: an HTTP server on the loopback address that
/// records each request and answers it with the status and JSON body the test gives.
/// </summary>
internal sealed class LoopbackApiServer : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly Func<string, (int StatusCode, string Body)> _answer;

    public LoopbackApiServer(Func<string, (int StatusCode, string Body)> answer)
    {
        _answer = answer;
        // A TcpListener on port 0 gets a free port from the operating system and is stopped again
        // so the HttpListener can bind that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        Url = $"http://127.0.0.1:{port}";
        _listener.Prefixes.Add($"{Url}/");
        _listener.Start();
        // The loop runs in the background and its task is discarded; it ends when Dispose closes
        // the listener.
        _ = Task.Run(ServeAsync);
    }

    public string Url { get; }

    public ConcurrentQueue<RecordedRequest> Requests { get; } = new();

    public void Dispose() => _listener.Close();

    private async Task ServeAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                // After the listener is closed, GetContextAsync throws. The filter turns only that
                // case into a return; any other failure ends the background task with that
                // exception.
                context = await _listener.GetContextAsync();
            }
            catch (Exception) when (!_listener.IsListening)
            {
                return;
            }

            // The URL is unescaped so tests can compare readable OData text with spaces and
            // quotes.
            var url = Uri.UnescapeDataString(context.Request.RawUrl ?? string.Empty);
            Requests.Enqueue(new RecordedRequest(context.Request.HttpMethod, url, context.Request.Headers["Authorization"]));
            var (statusCode, body) = _answer(url);
            context.Response.StatusCode = statusCode;
            context.Response.ContentType = "application/json";
            var bytes = Encoding.UTF8.GetBytes(body);
            await context.Response.OutputStream.WriteAsync(bytes);
            // Closing the response sends it and frees the connection for the next request.
            context.Response.Close();
        }
    }
}

internal sealed record RecordedRequest(string Method, string Url, string? Authorization);
