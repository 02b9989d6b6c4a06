/*
 * Extends the client with calls that read payload logs from an Elasticsearch-backed endpoint and
 * that manage event managers and their instances. Most methods build an OData function or action
 * path from the entity set name and send it through the shared OData client. Any
 * ODataClientException is turned into the client's own exception by MapException. Log retrieval
 * turns an optional level filter into six boolean flags, calls a function bound to a fixed key,
 * and parses the returned string into a JsonArray of per-entry objects. The config upload skips
 * the OData client and posts raw bytes through the shared HttpClient, wrapping
 * HttpRequestException instead.
 */
using DrameVo.Data;
using DrameVo.Data.Enums.ElasticSearch;
using DrameVo.Data.Models.ElasticSearchV9;
using Microsoft.Extensions.Logging;
using PanoramicData.OData.Client;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Web;
using DrameVo.Api.Extensions;
using DrameVo.Api.Exceptions;
using PanoramicData.OData.Client.Exceptions;

namespace DrameVo.Api
{
    public partial class DrameVoClient
    {
        /// <summary>
        /// Returns one page of log entries for the given entity as JSON objects. skip, take,
        /// sortDescending and the tick bounds are passed to the server as given; only the level
        /// filter is reshaped first.
        /// </summary>
        public async Task<JsonArray> GetElasticSearchV9Logs(
            ElasticSearchLogType logType,
            string entityId,
            int skip = 0,
            int take = MaxElasticSearchLogsTake,
            bool sortDescending = true,
            IEnumerable<LogLevel>? logLevels = null,
            long startDateTicks = 0,
            long endDateTicks = 0,
            CancellationToken cancellationToken = default
        )
        {
            try
            {
                // Only Payload maps to a server function. Any other value throws
                // ArgumentOutOfRangeException before a request is made, and the catch below does
                // not handle it, so the caller gets it unchanged.
                string functionName = logType switch
                {
                    ElasticSearchLogType.Payload => "GetPayloadLogs",
                    _ => throw new ArgumentOutOfRangeException(nameof(logType), logType, null)
                };
                (bool includeTrace, bool includeDebug, bool includeInformation, bool includeWarning, bool includeError, bool includeCritical) = ConvertLogLevelsToFlags(logLevels);

                // The function is bound to key 1 of the ElasticSearchV9Documents set. The
                // anonymous object's property names become the function's parameter names, so
                // renaming a local here changes what the server receives.
                var query = _client
                    .For<ElasticSearchV9Result>("ElasticSearchV9Documents")
                    .Key<int>(1)
                    .Function(functionName, new
                    {
                        entityId,
                        skip,
                        take,
                        sortDescending,
                        includeTrace,
                        includeDebug,
                        includeInformation,
                        includeWarning,
                        includeError,
                        includeCritical,
                        startDateTicks,
                        endDateTicks
                    });

                // The server returns a string that itself holds a serialized
                // ElasticSearchV9Result, which is deserialized a second time below.
                string result = await _client.CallFunctionAsync<ElasticSearchV9Result, string>(query, cancellationToken).ConfigureAwait(false);
                return ConvertLogEntriesStringToJsonArray(result);
            }
            catch (ODataClientException ex)
            {
                throw MapException(ex);
            }
        }

        /// <summary>
        /// A null or empty filter selects all six levels. Otherwise each flag is true only if its
        /// level is present: [Warning, Error] gives (false, false, false, true, true, false).
        /// Duplicates collapse in the HashSet. Values outside the six, such as LogLevel.None, are
        /// ignored, so passing only None sets every flag to false.
        /// </summary>
        private static (bool includeTrace, bool includeDebug, bool includeInformation, bool includeWarning, bool includeError, bool includeCritical) ConvertLogLevelsToFlags(IEnumerable<LogLevel>? logLevels)
        {
            if (logLevels is null || !logLevels.Any())
            {
                // Default: include all log levels
                return (true, true, true, true, true, true);
            }

            var levelSet = logLevels.ToHashSet();

            return
            (
                includeTrace: levelSet.Contains(LogLevel.Trace),
                includeDebug: levelSet.Contains(LogLevel.Debug),
                includeInformation: levelSet.Contains(LogLevel.Information),
                includeWarning: levelSet.Contains(LogLevel.Warning),
                includeError: levelSet.Contains(LogLevel.Error),
                includeCritical: levelSet.Contains(LogLevel.Critical)
            );
        }

        /// <summary>
        /// A blank string, a null deserialization result or zero entries all yield an empty array.
        /// Each entry is a separate JSON string parsed on its own. Entries that parse to JSON null
        /// or to a non-object, such as an array, are dropped. Malformed JSON makes the parse throw,
        /// and that exception is not caught here.
        /// </summary>
        private static JsonArray ConvertLogEntriesStringToJsonArray(string jsonString)
        {
            if (string.IsNullOrWhiteSpace(jsonString))
            {
                return [];
            }

            var result = JsonSerializer.Deserialize<ElasticSearchV9Result>(jsonString, _jsonSerializerOptions);
            if (result is null || result.LogEntries.Count == 0)
            {
                return [];
            }

            var jsonArray = new JsonArray();

            foreach (var logEntry in result.LogEntries)
            {
                var jsonNode = JsonNode.Parse(logEntry) as JsonObject;
                if (jsonNode is not null)
                {
                    jsonArray.Add(jsonNode);
                }
            }

            return jsonArray;
        }

        /// <summary>
        /// Null constants are sent as an empty list, so the action always receives an array. Each
        /// entity is passed through FixMinValueDateTimeProperties before sending. The action's
        /// response is ignored.
        /// </summary>
        public async Task UpdateEventManager(EventManager eventManager, List<EventManagerConstant>? eventManagerConstants = null, CancellationToken cancellationToken = default)
        {
            try
            {
                string action = $"{GetEntitySetName<EventManager>()}/UpdateEventManager";

                await _client.CallActionAsync<object>(action, new
                {
                    eventManager = eventManager.FixMinValueDateTimeProperties(),
                    eventManagerConstants = eventManagerConstants?.ConvertAll(c => c.FixMinValueDateTimeProperties()) ?? [],
                }, cancellationToken: cancellationToken).ConfigureAwait(false);
            }
            catch (ODataClientException ex)
            {
                throw MapException(ex);
            }
        }

        /// <summary>
        /// Sends the event manager, its version and its constants in one action and returns the
        /// server's created EventManager. A null response becomes DrameVoClientGeneralException.
        /// </summary>
        public async Task<EventManager> CreateEventManagerAndVersion(EventManager eventManager, EventManagerVersion eventManagerVersion, List<EventManagerConstant>? eventManagerConstants = null, CancellationToken cancellationToken = default)
        {

            try
            {
                string action = $"{GetEntitySetName<EventManager>()}/CreateEventManagerAndVersion";
                return await _client.CallActionAsync<EventManager>(action, new
                {
                    eventManager = eventManager.FixMinValueDateTimeProperties(),
                    eventManagerVersion = eventManagerVersion.FixMinValueDateTimeProperties(),
                    eventManagerConstants = eventManagerConstants?.ConvertAll(c => c.FixMinValueDateTimeProperties()) ?? [],
                }, cancellationToken: cancellationToken).ConfigureAwait(false) ?? throw new DrameVoClientGeneralException("Failed to create event manager and version");
            }
            catch (ODataClientException ex)
            {
                throw MapException(ex);
            }
        }

        /// <summary>
        /// Posts the stream's bytes to the UploadVersion $value endpoint with an octet-stream
        /// content type. The path is relative, so the shared HttpClient needs a BaseAddress.
        /// </summary>
        public async Task UploadConfigFileAsync(int eventManagerId, Stream stream, CancellationToken cancellationToken = default)
        {
            try
            {
                string url = $"{GetEntitySetName<EventManager>()}({eventManagerId})/UploadVersion/$value";
                using var content = new StreamContent(stream);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream"); // Ensure correct content type
                using var response = await _httpClient.PostAsync(url, content, cancellationToken).ConfigureAwait(false);
                // A non-success status throws HttpRequestException here. The catch then wraps it,
                // together with any transport failure, in DrameVoClientWebRequestException.
                response.EnsureSuccessStatusCode();
            }
            catch (HttpRequestException ex)
            {
                throw new DrameVoClientWebRequestException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Generates an EventManagers Auth Secret
        /// </summary>
        public async Task<EventManager> GenerateEventManagerAuthSecretAsync(int eventManagerId, CancellationToken cancellationToken)
        {
            try
            {
                string action = $"{GetEntitySetName<EventManager>()}({eventManagerId})/GenerateEventManagerAuthSecret";
                // The action is sent with no parameters and returns the updated EventManager. A
                // null response becomes DrameVoClientGeneralException.
                return await _client.CallActionAsync<EventManager>(action, null, null, cancellationToken).ConfigureAwait(false) ?? throw new DrameVoClientGeneralException("Failed to generate auth secret");
            }
            catch (ODataUnauthorizedException ex)
            {
                throw new DrameVoClientWebRequestException("API returned Unauthorized when attempting to generate a new Auth Secret.", ex);
            }
            catch (ODataClientException ex)
            {
                throw MapException(ex);
            }
        }

        /// <summary>
        /// Prioritise metrics for the specifed event manager
        /// </summary>
        public async Task<bool> PrioritiseMetrics(int eventManagerId, CancellationToken cancellationToken = default)
        {
            try
            {

                // PrioritiseMetrics is a function bound to the keyed event manager, not an action.
                // Its result is the boolean the server returns.
                var query = _client
                   .For<EventManager>(GetEntitySetName<EventManager>())
                   .Key(eventManagerId)
                   .Function("PrioritiseMetrics");

                return await _client.CallFunctionAsync<EventManager, bool>(query, cancellationToken).ConfigureAwait(false);
            }
            catch (ODataUnauthorizedException ex)
            {
                throw new DrameVoClientWebRequestException("API returned Unauthorized when attempting to prioritise metrics.", ex);
            }
            catch (ODataClientException ex)
            {
                throw MapException(ex);
            }
        }

        /// <summary>
        /// Generates an EventManager Instances's Auth Secret
        /// </summary>
        public async Task<EventManagerInstance> GenerateEventManagerInstanceAuthSecret(int eventManagerInstanceId, CancellationToken cancellationToken = default)
        {
            try
            {
                // Follows the same pattern as the event manager secret call but is bound to
                // EventManagerInstance. A null result throws, and an unauthorized response gets
                // its own message.
                string action = $"{GetEntitySetName<EventManagerInstance>()}({eventManagerInstanceId})/GenerateEventManagerInstanceAuthSecret";
                return await _client.CallActionAsync<EventManagerInstance>(action, null, null, cancellationToken).ConfigureAwait(false) ?? throw new DrameVoClientGeneralException("Failed to generate auth secret");
            }
            catch (ODataUnauthorizedException ex)
            {
                throw new DrameVoClientWebRequestException("API returned Unauthorized when attempting to generate a new Auth Secret.", ex);
            }
            catch (ODataClientException ex)
            {
                throw MapException(ex);
            }
        }

    }
}
