/*
 * Client calls for event-manager version tests, feedback issues, a content-library file API,
 * global settings, API-side logging, macro spec refresh, Meraki lookups and static JWT
 * authentication. Most instance methods go either through the OData client `_client` or through
 * raw requests on `_httpClient`, and translate ODataClientException via MapException and
 * HttpRequestException into DrameVoClientWebRequestException. File names and paths are turned into
 * UTF-8 bytes and then Base64 before being used as keys, and they are URL-encoded as well when
 * placed in a hand-built URI. Authentication is static: its public entry points funnel into one
 * retry loop, which wraps a single-attempt POST that uses a shared message handler.
 */
#nullable enable
using DrameVo.Api.Extensions;
using DrameVo.Api.Exceptions;
using DrameVo.Api.Shared;
using DrameVo.Data;
using DrameVo.Data.Loggers;
using DrameVo.Data.MacroSpecs;
using DrameVo.Data.Models;
using DrameVo.Data.Models.Meraki;
using Microsoft.Extensions.Logging;
using PanoramicData.OData.Client;
using PanoramicData.OData.Client.Exceptions;
using System.Net;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DrameVo.Api
{
    
    public partial class DrameVoClient : IDisposable
    {
        /// <summary>
        /// Sends a version's tests, their overrides and its payloads to the server in one action
        /// call, with the overrides flattened into their own list rather than nested under each
        /// test.
        /// </summary>
        public async Task UpdateVersionTests(
            EventManagerVersion version, CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(version);
            try
            {
                // A null Tests collection becomes an empty list, so the action still receives an
                // empty array instead of null. Each test is passed through
                // FixMinValueDateTimeProperties before sending.
                var tests = 
                    version.Tests?.ToList().ConvertAll(test => test.FixMinValueDateTimeProperties()) ??   
                    new List<EventManagerTest>();
                // The overrides of every test are gathered into one flat list here. This has to
                // happen before the loop below empties each test's TestOverrides, or the overrides
                // would be lost.
                var testOverrides = tests
                    .SelectMany(test => test.TestOverrides?.ToList().ConvertAll(m => m.FixMinValueDateTimeProperties()) ?? new List<EventManagerTestOverride>())?.ToList();               

                var testPayloads = version.TestPayloads?.ToList().ConvertAll(payload => payload.FixMinValueDateTimeProperties()) ?? new List<EventManagerTestPayload>();
                // After flattening, each test gets an empty overrides list, so every override
                // travels only in the flat TestOverrides list and never also nested inside its
                // test.
                foreach (EventManagerTest item in tests)
                {
                    item.TestOverrides = new List<EventManagerTestOverride>();
                }
                
                string entitySetName = GetEntitySetName<EventManagerVersion>();

                // The anonymous object's property names become the JSON body fields of the bound
                // action. The action's result is not used.
                await _client.CallActionAsync<object>(
                    $"{entitySetName}/UpdateEventManagerVersionTests",
                    new { VersionId = version.Id, Tests = tests, TestOverrides = testOverrides, testPayloads = testPayloads },
                    null,
                    cancellationToken).ConfigureAwait(false);
            }
            catch (ODataClientException e)
            {
                throw MapException(e);
            }
        }

        /// <summary>
        /// Builds a bound-function URI on entity key 1 of the comment set, with issueKey placed
        /// inside single quotes. The URI is then executed as a raw GET through the `_httpClient`
        /// extension, so HTTP failures are wrapped separately from OData errors.
        /// </summary>
        public async Task<IEnumerable<ProjectIssueComment>> GetFeedbackComments(string issueKey, CancellationToken cancellationToken = default)
        {
            try
            {
                string entitySetName = GetEntitySetName<ProjectIssueComment>();
                string requestUri = $"{entitySetName}(1)/GetProjectIssueCommentsByKey(issueKey='{issueKey}')";
                return await _httpClient.ExecuteAsEnumerableAsync<ProjectIssueComment>(requestUri, cancellationToken).ConfigureAwait(false);
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
            catch (HttpRequestException ex)
            {
                throw new DrameVoClientWebRequestException(ex.Message, ex);
            }
        }

        public async Task<ProjectIssue> GetFeedbackIssue(string issueKey, CancellationToken cancellationToken = default)
        {
            try
            {
                var builder = _client.For<ProjectIssue>("ProjectIssues")
                   .Key(1)
                   .Function("GetProjectIssueByKey", new { issueKey = issueKey });
                var result = await _client.CallFunctionAsync<ProjectIssue, ProjectIssue>(builder, cancellationToken).ConfigureAwait(false);
                // A null function result is reported as not found instead of returning null.
                return result ?? throw new DrameVoClientNotFoundException($"Issue {issueKey} not found");
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }

        // ==========================================
        // Content Library Methods
        // ==========================================

        public async Task<FileModel> CreateDirectoryAsync(string path, CancellationToken cancellationToken = default)
        {
            try
            {
                    // Creates a "files" entity that has only Path set; the created model returned
                    // by the server is passed back to the caller.
                    _logger.LogInformation("Creating new directory {Path}", path);
                    return await _client.CreateAsync(
                    "files",
                    new FileModel() { Path = path }.FixMinValueDateTimeProperties(),
                    null,
                    cancellationToken).ConfigureAwait(false);
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }
        /// <summary>
        /// Directories share the file endpoints, because the server keys both by the same encoded
        /// path.
        /// </summary>
        public Task DeleteDirectoryAsync(string filename, CancellationToken cancellationToken = default) => DeleteFileAsync(filename, cancellationToken);

        public async Task RenameDirectoryAsync(string oldName, string newName, CancellationToken cancellationToken = default) => await RenameFileAsync(oldName, newName, cancellationToken).ConfigureAwait(false);

        public async Task UploadFileAsync(string filename, Stream stream, bool force = false, CancellationToken cancellationToken = default)
        {
            try
            {
                // Base64 output can contain '+', '/' and '=', which would break the URI path, so
                // the result is URL-encoded too. Example: "a.txt" becomes Base64 "YS50eHQ=" and
                // then "YS50eHQ%3d".
                string encodedFilename = System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(filename)));
                // force is interpolated from a bool, so the query string reads "force=True" or
                // "force=False".
                string requestUri = $"files('{encodedFilename}')/$value?force={force}";
                

                // Disposing the StreamContent also disposes the caller's stream, so that stream
                // can't be reused after this call.
                using var content = new StreamContent(stream);
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");

                using var response = await _httpClient.PutAsync(requestUri, content, cancellationToken).ConfigureAwait(false);
                // A non-success status throws HttpRequestException, which the catch below rewraps.
                response.EnsureSuccessStatusCode();
            }
            catch (HttpRequestException ex)
            {
                throw new DrameVoClientWebRequestException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The overload without a type asks for FileType.Original.
        /// </summary>
        public async Task<Stream> DownloadFileAsync(string filename, CancellationToken cancellationToken = default) => await DownloadFileAsync(filename, FileType.Original, cancellationToken).ConfigureAwait(false);

        public async Task<Stream> DownloadFileAsync(string filename, FileType fileType, CancellationToken cancellationToken = default)
        {
            try
            {
                string encodedFilename = System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(filename)));
                // The enum value is interpolated by its name, for example "fileType=Original".
                string requestUri = $"files('{encodedFilename}')/$value?fileType={fileType}";

                _logger.LogDebug("Downloading file: {Filename} (FileType: {FileType}) - API URL: {Url}",
                    filename, fileType, requestUri);
                // The caller owns the returned stream and must dispose it. A non-success status
                // surfaces as HttpRequestException and is logged and wrapped below.
                return await _httpClient.GetStreamAsync(requestUri, cancellationToken).ConfigureAwait(false);
            }
            catch (HttpRequestException ex)
            {
                _logger.LogError(ex, "Failed to download file {Filename}: {Message}", filename, ex.Message);
                throw new DrameVoClientWebRequestException(ex.Message, ex);
            }
        }

        public async Task DeleteFileAsync(string filename, CancellationToken cancellationToken = default)
        {
            try
            {
                // Only Base64 is applied here, because the value is passed as a key to the OData
                // client rather than spliced into a hand-built URI.
                string encodedFilename = Convert.ToBase64String(Encoding.UTF8.GetBytes(filename));
                await _client.DeleteAsync("files", encodedFilename, null, cancellationToken).ConfigureAwait(false);
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }

        public async Task RenameFileAsync(string oldName, string newName, CancellationToken cancellationToken = default)
        {
            try
            {
                string encodedOldName = Convert.ToBase64String(Encoding.UTF8.GetBytes(oldName));
                string encodedNewName = Convert.ToBase64String(Encoding.UTF8.GetBytes(newName));
                
                // The new name is Base64-encoded like the key. A not-found response is caught just
                // below and ignored, so renaming a missing file or directory does nothing and
                // reports no error; that catch has to stay ahead of the general
                // ODataClientException catch.
                await _client.UpdateAsync<FileModel>("files", encodedOldName, new { NewName = encodedNewName }, null, cancellationToken).ConfigureAwait(false);
            }
            catch (ODataNotFoundException)
            {
                // Ignore if the file does not exist.
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }

        public Task CopyDirectoryAsync(string source, string target, CancellationToken cancellationToken = default) => CopyFileAsync(source, target, cancellationToken);

        public async Task CopyFileAsync(string source, string target, CancellationToken cancellationToken = default)
        {
            try
            {
                // The source goes into a hand-built action path, so it is URL-encoded after
                // Base64. The target travels in the JSON body, so it is only Base64-encoded.
                string encodedSource = System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(source)));
                string actionPath = $"files('{encodedSource}')/Copy";
                await _client.CallActionAsync<FileModel>(
                    actionPath,
                    new { target = Convert.ToBase64String(Encoding.UTF8.GetBytes(target)) },
                    null,
                    cancellationToken).ConfigureAwait(false);
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }

        /// <summary>
        /// Runs the "Search" function bound to the encoded folder key, which defaults to the root
        /// "/". A null result becomes an empty list.
        /// </summary>
        public async Task<IEnumerable<FileModel>> SearchAsync(string searchPattern, string path = "/", CancellationToken cancellationToken = default)
        {
            try
            {
                string encodedPath = Convert.ToBase64String(Encoding.UTF8.GetBytes(path));
                
                var builder = _client.For<FileModel>("files")
                    .Key(encodedPath)
                    .Function("Search", new { searchPattern });

                var results = await _client.CallFunctionAsync<FileModel, List<FileModel>>(builder, cancellationToken).ConfigureAwait(false);
                return results ?? new List<FileModel>();
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }

        public async Task<IEnumerable<FileModel>> GetAllFilesAsync(string path = "", Filter<FileModel>? filter = null, CancellationToken cancellationToken = default)
        {
            try
            {
                var builder = _client.For<FileModel>("files");
                // An empty path queries the whole "files" set without a key, while a non-empty
                // path is used as an encoded key. A null path throws NullReferenceException here,
                // before any request is made.
                if (path.Length > 0)
                {
                    string encodedPath = Convert.ToBase64String(Encoding.UTF8.GetBytes(path));
                    builder = builder.Key(encodedPath);
                }
                // The filter is applied only when it carries an expression, so a Filter with no
                // expression behaves like no filter at all.
                if (filter?.Expression != null)
                {
                    builder = builder.Filter(filter.Expression);
                }

                return (await _client.GetAllAsync(builder, cancellationToken).ConfigureAwait(false)).Value;
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }

        public async Task<FileModel> GetFileDetailsAsync(string filename, CancellationToken cancellationToken = default)
        {
            try
            {
                // Fetches details with a raw GET to the GetDetails function and deserializes the
                // body itself using `_jsonSerializerOptions`.
                string encodedPath = System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(filename)));

                var requestUri = $"files('{encodedPath}')/GetDetails";

                using var response = await _httpClient.GetAsync(requestUri, cancellationToken).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();

                var jsonString = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // Log raw response for debugging
                _logger.LogDebug("Response for file {Filename}: {Response}", filename,
                    jsonString.Length > 200 ? jsonString.Substring(0, 200) + "..." : jsonString);

                var result = JsonSerializer.Deserialize<FileModel>(jsonString, _jsonSerializerOptions);

                // A body of JSON null deserializes to null and is reported as not found. Malformed
                // JSON throws JsonException instead, which is wrapped below with an "Invalid
                // response format: " prefix.
                return result ?? throw new DrameVoClientNotFoundException($"File {filename} not found");
            }
            catch (HttpRequestException ex)
            {
                _logger.LogError(ex, "Failed to get file details for {Filename}: {Message}", filename, ex.Message);
                throw new DrameVoClientWebRequestException(ex.Message, ex);
            }
            catch (JsonException ex)
            {
                _logger.LogError(ex, "Failed to de-serialize response for {Filename}: {Message}", filename, ex.Message);
                throw new DrameVoClientWebRequestException("Invalid response format: " + ex.Message, ex);
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }

        public async Task<string> GetTemporaryDownloadUrlAsync(string filename, CancellationToken cancellationToken)
        {
            try
            {
                // The encoded name is passed as an OData key, so only Base64 is applied. A null
                // function result becomes an empty string, so callers should check for an empty
                // URL rather than for null.
                string encodedPath = Convert.ToBase64String(Encoding.UTF8.GetBytes(filename));
                var builder = _client.For<FileModel>("Files")
                                            .Key(encodedPath)
                                             .Function("GetTemporaryDownloadUrl", null);
                var result = await _client.CallFunctionAsync<FileModel, string>(builder, cancellationToken).ConfigureAwait(false);
                return result ?? string.Empty;
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }

        /// <summary>
        /// Requests one rendered page of a file by combining FileType.PageImage with the page
        /// query. pageNumber is passed through unchecked, so its valid range is whatever the server
        /// accepts.
        /// </summary>
        public async Task<Stream> DownloadFilePageAsync(string filename, int pageNumber, CancellationToken cancellationToken = default)
        {
            try
            {
                string encodedFilename = System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(filename)));
                string requestUri = $"files('{encodedFilename}')/$value?fileType={FileType.PageImage}&page={pageNumber}";

                _logger.LogDebug("Downloading file page: {Filename}, page {PageNumber} - API URL: {Url}",
                    filename, pageNumber, requestUri);
                return await _httpClient.GetStreamAsync(requestUri, cancellationToken).ConfigureAwait(false);
            }
            catch (HttpRequestException ex)
            {
                _logger.LogError(ex, "Failed to download page {PageNumber} from file {Filename}: {Message}", pageNumber, filename, ex.Message);
                throw new DrameVoClientWebRequestException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Wraps GetFileDetailsAsync and turns every exception into a logged warning and a null
        /// result. That includes not found, failed requests, bad JSON and cancellation.
        /// </summary>
        public async Task<FileModel?> GetFileInfoAsync(string filename, CancellationToken cancellationToken = default)
        {
            try
            {
                return await GetFileDetailsAsync(filename, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Failed to get file info for {Filename}: {Message}", filename, ex.Message);
                return null;
            }
        }

        public async Task<Stream> DownloadZipAsync(string[] paths, string basePath, CancellationToken cancellationToken = default)
        {
            try
            {
                // Encode all paths for DownloadZip
                var pathsJson = JsonSerializer.Serialize(new 
                { 
                    Paths = paths.Select(p => Convert.ToBase64String(Encoding.UTF8.GetBytes(p))).ToArray(),
                    BasePath = Convert.ToBase64String(Encoding.UTF8.GetBytes(basePath))
                });

                using var content = new StringContent(pathsJson, Encoding.UTF8, "application/json");
                using var response = await _httpClient.PostAsync("files/DownloadZip", content, cancellationToken).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();

                // The whole ZIP is buffered in memory so that the response can be disposed on
                // return while the caller still reads the data. Memory use therefore grows with
                // the archive size.
                var memoryStream = new MemoryStream();

                await response.Content.CopyToAsync(memoryStream, cancellationToken).ConfigureAwait(false);
                // The position is rewound so the caller reads from the first byte rather than from
                // the end of the copied data.
                memoryStream.Position = 0;
                return memoryStream;                
            }
            catch (HttpRequestException ex)
            {
                _logger.LogError(ex, "Failed to download ZIP for {Count} paths: {Message}", paths.Length, ex.Message);
                throw new DrameVoClientWebRequestException(ex.Message, ex);
            }
        }

        public async Task<IEnumerable<GlobalSettingDto>> GetUncachedGlobalSettings(int skip = 0, int take = int.MaxValue, CancellationToken cancellationToken = default)
        {
            try
            {
                // nameof ties the server function name to this method's name. With the defaults
                // the URI ends in "(skip=0,take=2147483647)".
                string requestUri = $"Settings(1)/{nameof(GetUncachedGlobalSettings)}(skip={skip},take={take})";

                return await _httpClient.ExecuteAsEnumerableAsync<GlobalSettingDto>(requestUri, cancellationToken).ConfigureAwait(false);
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
            catch (HttpRequestException ex)
            {
                throw new DrameVoClientWebRequestException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Exchanges a username and password for a JWT at "/authenticate", using the shared retry
        /// loop.
        /// </summary>
        public static async Task<AuthenticationResponse> GetJwtAsync(
            string url, string username, string password, CancellationToken cancellationToken)
            => await GetJwtInternalAsync(url, username, password, "/authenticate", cancellationToken).ConfigureAwait(false);


        /// <summary>
        /// Token name and key are sent in the same request shape as username and password, but to
        /// "/authenticate/token".
        /// </summary>
        public static async Task<AuthenticationResponse> GetJwtFromTokenAsync(
            string url, string tokenName, string tokenKey, CancellationToken cancellationToken)
            => await GetJwtInternalAsync(url, tokenName, tokenKey,
                "/authenticate/token", cancellationToken);

        protected static async Task<AuthenticationResponse> GetJwtInternalAsync(
            string url, string username, string password, string endpoint, CancellationToken cancellationToken)
            => await PostAuthenticationRequestAsync(url, endpoint, new AuthenticationRequest(username, password), cancellationToken)
                .ConfigureAwait(false);


        /// <summary>
        /// Exchanges an existing JWT, together with the custom headers carried in the request body,
        /// for a new response from "/reauthenticate".
        /// </summary>
        public static async Task<AuthenticationResponse> GetJwtAsync(
            string url, string jwt, Dictionary<string, string> customHeaders, CancellationToken cancellationToken)
            => await PostAuthenticationRequestAsync(url, "/reauthenticate", new ReAuthenticationRequest(jwt, customHeaders), cancellationToken)
                .ConfigureAwait(false);


        /// <summary>
        /// Retries a single POST until it succeeds, until the attempt limit is reached, until
        /// cancellation is requested, or until the failure is not classified as transient. Any of
        /// the last three lets the exception propagate. With AuthenticationMaxAttempts of 3,
        /// failures on attempts 1 and 2 can be retried, and a failure on the third propagates.
        /// </summary>
        private static async Task<AuthenticationResponse> PostAuthenticationRequestAsync<TRequest>(
            string url, string endpoint, TRequest request, CancellationToken cancellationToken)
        {
            var attempt = 1;
            while (true)
            {
                try
                {
                    return await PostAuthenticationRequestOnceAsync(url, endpoint, request, cancellationToken)
                        .ConfigureAwait(false);
                }
                catch (Exception e) when (
                    attempt < AuthenticationMaxAttempts
                    && !cancellationToken.IsCancellationRequested
                    && TransientExceptionClassifier.IsTransient(e, true)
                )
                {
                    // Cancellation during the wait ends the loop with a cancellation exception
                    // instead of another attempt.
                    await Task.Delay(GetRetryDelay(attempt), cancellationToken).ConfigureAwait(false);
                }

                // Reached only after a retried failure, because success returns and every other
                // exception leaves the loop.
                attempt++;
            }
        }


        private static async Task<AuthenticationResponse> PostAuthenticationRequestOnceAsync<TRequest>(
            string url, string endpoint, TRequest request, CancellationToken cancellationToken)
        {
            using var client = new HttpClient(_sharedHttpMessageHandler, false)
            {
                BaseAddress = new Uri(url),
                Timeout = _authenticationRequestTimeout
            };

            using var response = await client.PostAsJsonAsync(endpoint, request, cancellationToken)
                .ConfigureAwait(false);
            // On success the body is deserialized as the AuthenticationResponse.
            if (response.IsSuccessStatusCode)
                return await response.Content.ReadFromJsonAsync<AuthenticationResponse>(cancellationToken)
                    .ConfigureAwait(false);

            // Every failing status throws DrameVoClientUnauthorizedException. Only 5xx, 408 and
            // 429 also attach an inner HttpRequestException that carries the status code. A 503,
            // for example, yields the message "The API returned 503 (Service Unavailable) when
            // authenticating against /authenticate.", while a 401 gets no inner exception.
            throw response.StatusCode switch
            {
                >= HttpStatusCode.InternalServerError or HttpStatusCode.RequestTimeout or HttpStatusCode.TooManyRequests =>
                    new DrameVoClientUnauthorizedException(
                        response,
                        new HttpRequestException(
                            $"The API returned {(int)response.StatusCode} ({response.ReasonPhrase}) when authenticating against {endpoint}.",
                            null,
                            response.StatusCode)),
                _ =>
                    new DrameVoClientUnauthorizedException(response)
            };
        }


        /// <summary>
        /// The delay doubles with each attempt and is then scaled by a random factor in [0.5, 1.5).
        /// With an initial delay of 1 s, attempt 1 waits 0.5–1.5 s, attempt 2 waits 1–3 s and
        /// attempt 3 waits 2–6 s.
        /// </summary>
        private static TimeSpan GetRetryDelay(int attempt)
        {
            var baseDelay = _authenticationInitialRetryDelay * Math.Pow(2, attempt - 1);
            return baseDelay * (0.5 + Random.Shared.NextDouble());
        }


        /// <summary>
        /// Writes the message to the local logger at the same level and then stores it through the
        /// API as a LogEntry. A null message throws before anything is logged or sent.
        /// </summary>
        public async Task LogAsync(Microsoft.Extensions.Logging.LogLevel logLevel, string message, Dictionary<string, object?>? context, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(message);

            // Each entry gets a new GUID and a UTC timestamp on the client. A null context
            // serializes to the JSON text "null".
            var logEntry = new LogEntry
            {
                Id = Guid.NewGuid(),
                LogLevel = logLevel,
                Message = message,
                ContextJson = JsonSerializer.Serialize(context),
                Created = DateTime.UtcNow
            };

            try
            {
                _logger.Log(logLevel, "Logging to API: {Message}", message);

                await _client.CreateAsync(GetEntitySetName<LogEntry>(), logEntry, null, cancellationToken).ConfigureAwait(false);
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }

        public async Task RefreshMacroSpecsAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                _logger.LogInformation("Updating macro specs");
                // Calls the "Refresh" function on the macro spec entity set without a key and
                // discards its result.
                var builder = _client.For<MacroSpec>(GetEntitySetName<MacroSpec>())
                               .Function("Refresh", null);
                await _client.CallFunctionAsync<MacroSpec, object>(builder, cancellationToken).ConfigureAwait(false);
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }

        public async Task<IEnumerable<MerakiOrganizationInfo>> GetMerakiOrganizationInfos(
            int connectionId,
            CancellationToken cancellationToken)
        {
            try
            {
                // Calls the function on entity key 1 and passes connectionId as a function
                // parameter. A null result becomes an empty list.
                var builder = _client.For<MerakiOrganizationInfo>("MerakiOrganizationInfos")
                        .Key(1)
                        .Function("GetMerakiOrganizations", new { connectionId });

                var results = await _client.CallFunctionAsync<MerakiOrganizationInfo, List<MerakiOrganizationInfo>>(builder, cancellationToken).ConfigureAwait(false);
                return results ?? new List<MerakiOrganizationInfo>();
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }
        public async Task<IEnumerable<MerakiNetworkInfo>> GetMerakiNetworkInfos(
            int connectionId,
            string merakiOrganizationId,
            CancellationToken cancellationToken)
        {
            try
            {
                // Calls the function on entity key 1, passing both the connection and the
                // organization id as parameters. A null result becomes an empty list.
                var builder = _client.For<MerakiNetworkInfo>("MerakiNetworkInfos")
                        .Key(1)
                        .Function("GetMerakiNetworks", new { connectionId, merakiOrganizationId });

                var results = await _client.CallFunctionAsync<MerakiNetworkInfo, List<MerakiNetworkInfo>>(builder, cancellationToken).ConfigureAwait(false);
                return results ?? new List<MerakiNetworkInfo>();
            }
            catch (ODataClientException ode)
            {
                throw MapException(ode);
            }
        }
    }

}
