/*
 * Adds client calls for agent requests, the version endpoint, API tokens, blog posts,
 * certifications, connections, sync configs and log queries. Most calls go through the OData
 * client _client, addressing entity sets and bound functions or actions, and turn
 * ODataClientException into the client's own exceptions with MapException. The others post or get
 * through _httpClient, and several of them wrap HttpRequestException in
 * DrameVoClientWebRequestException. GetAgentResponseAsync ties several calls together: it
 * subscribes for a response notification, creates the request, polls a flag that the notification
 * sets, then reads the stored request back with GetAgentRequestAsync. Depending on the call, null
 * or empty replies become defaults, empty values or not-found exceptions.
 */
using System.Diagnostics;
using System.Linq.Expressions;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using DrameVo.Api.Exceptions;
using DrameVo.Api.Shared;
using DrameVo.Api.Shared.Agent;
using DrameVo.Api.Shared.Certifications;
using DrameVo.Data;
using DrameVo.Data.Enums.ElasticSearch;
using DrameVo.Data.Models;
using DrameVo.Data.Models.Connections;
using DrameVo.Data.Models.ElasticSearchV9;
using DrameVo.Data.Models.Versions;
using Microsoft.Extensions.Logging;
using PanoramicData.OData.Client;
using PanoramicData.OData.Client.Exceptions;

namespace DrameVo.Api;

public partial class DrameVoClient : IDisposable
{
  /// <summary>
  /// Posts the request as UTF-8 JSON to _emailUri, serialized with the client's shared options, and
  /// reads the reply with the same options. A non-success status makes EnsureSuccessStatusCode
  /// throw HttpRequestException, which the catch wraps in DrameVoClientWebRequestException with the
  /// original as inner exception.
  /// </summary>
  public async Task<AdminEmailResponse> SendAdminEmailAsync(AdminEmailRequest request, CancellationToken cancellationToken = default)
  {
    ArgumentNullException.ThrowIfNull(request);

    var json = JsonSerializer.Serialize(request, _jsonSerializerOptions);

    try
    {
      using var content = new StringContent(json, Encoding.UTF8, "application/json");
      using var response = await _httpClient.PostAsync(_emailUri, content, cancellationToken)
                                            .ConfigureAwait(false);

      response.EnsureSuccessStatusCode();

      var responseContent = await response.Content.ReadAsStringAsync(cancellationToken)
                                                  .ConfigureAwait(false);
      var result = JsonSerializer.Deserialize<AdminEmailResponse>(responseContent, _jsonSerializerOptions);
      // A body holding the JSON literal null deserializes to null, so the caller gets a new empty
      // response instead of null.
      return result ?? new AdminEmailResponse();
    }
    catch (HttpRequestException ex)
    {
      throw new DrameVoClientWebRequestException(ex.Message, ex);
    }
  }

  /// <summary>
  /// Writes the agent's reply back onto the stored request addressed by agentRequest.Id in the
  /// AgentRequests set and returns the entity the service sends back.
  /// </summary>
  public async Task<AgentRequest> UpdateAgentRequestAsync(AgentRequest agentRequest, CancellationToken cancellationToken)
  {
    ArgumentNullException.ThrowIfNull(agentRequest);
    try
    {
      // The anonymous object carries only the seven response-side properties, named after their
      // source members; other fields such as TimeoutMs are not part of this payload.
      var payload = new
      {
        agentRequest.AgentResponseType,
        agentRequest.ResponseColumns,
        agentRequest.ResponseScalar,
        agentRequest.ResponseRowsJson,
        agentRequest.Exception,
        agentRequest.ResponseOutputVariablesJson,
        agentRequest.ResponseLogItems
      };

      return await _client.UpdateAsync<AgentRequest>(
                                                           "AgentRequests",
                                                           agentRequest.Id,
                                                           payload,
                                                           cancellationToken: cancellationToken)
                                .ConfigureAwait(false);
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Stores the whole request in the AgentRequests set and returns the created entity;
  /// GetAgentResponseAsync calls this only after its notification handler is registered.
  /// </summary>
  public async Task<AgentRequest> CreateAgentRequestAsync(AgentRequest agentRequest, CancellationToken cancellationToken)
  {
    ArgumentNullException.ThrowIfNull(agentRequest);
    try
    {
      return await _client.CreateAsync<AgentRequest>("AgentRequests", agentRequest, cancellationToken: cancellationToken)
                                .ConfigureAwait(false);
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Reads one request by key; Guid.Empty is rejected before any call, and a null reply becomes
  /// DrameVoClientNotFoundException naming the id.
  /// </summary>
  public async Task<AgentRequest> GetAgentRequestAsync(Guid id, CancellationToken cancellationToken)
  {
    if (id == default)
    {
      throw new ArgumentException("A valid id must be provided", nameof(id));
    }

    try
    {
      return await _client
                   .GetByKeyAsync<AgentRequest, Guid>(id, _client.For<AgentRequest>("AgentRequests"), cancellationToken)
                   .ConfigureAwait(false) ??
             throw new DrameVoClientNotFoundException($"AgentRequest {id} not found");
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Sends an agent request and waits for its reply. The timeout is first capped, a handler for the
  /// AgentResponse notification keyed by the request id is registered, the request is created, and
  /// a 100 ms poll watches the flag that handler sets. Whether the notification arrives or the
  /// timeout passes, the value returned is the entity read back by GetAgentRequestAsync, not the
  /// notification payload.
  /// </summary>
  public async Task<AgentRequest> GetAgentResponseAsync(AgentRequest agentRequest, CancellationToken cancellationToken)
  {
    // Declared outside the try so the finally can unsubscribe the very delegate instance that was
    // subscribed.
    NotificationActionAsync? agentResponseAction = null;
    try
    {
      // Caps the wait. With a cap of 30 s, for example, a TimeoutMs of 45000 becomes 30000, and
      // the capped value is also what gets stored when the request is created below.
      if (agentRequest.TimeoutMs > _maxAgentResponseTimespan.TotalMilliseconds)
      {
        agentRequest.TimeoutMs = (int)_maxAgentResponseTimespan.TotalMilliseconds;
      }

      var id = agentRequest.Id.ToString();
      var updateReceived = false;

      // The handler ignores the notification content and only sets the flag. The subscription is
      // made before the request exists so that a reply arriving just after creation is not missed.
      await SubscribeAsync(agentResponseAction = _ =>
                           {
                             updateReceived = true;
                             return Task.CompletedTask;
                           },
                           NotificationSubject.AgentRequest,
                           NotificationType.AgentResponse,
                           id
                          )
                 .ConfigureAwait(false);

      await CreateAgentRequestAsync(agentRequest, cancellationToken)
        .ConfigureAwait(false);

      var stopWatch = Stopwatch.StartNew();
      // The loop ends when the handler sets the flag or when the elapsed time passes the timeout.
      // Cancellation makes Task.Delay throw, and the finally still unsubscribes.
      while (!updateReceived)
      {
        await Task.Delay(TimeSpan.FromMilliseconds(100), cancellationToken)
                  .ConfigureAwait(false);

        // After the timeout the request is read back once more, so a reply stored without the
        // notification being seen is still returned.
        if (stopWatch.ElapsedMilliseconds > agentRequest.TimeoutMs)
        {
          var result = await GetAgentRequestAsync(agentRequest.Id, cancellationToken)
            .ConfigureAwait(false);
          // Unknown means no reply was stored. The timeout message is attached to the returned
          // entity rather than thrown; with N0 grouping in an English culture it reads e.g.
          // 'exceeded the timeout of 30,000ms'.
          if (result.AgentResponseType == AgentResponseType.Unknown)
          {
            result.Exception = new ExceptionModel
            {
              Message = $"Agent request exceeded the timeout of {agentRequest.TimeoutMs:N0}ms"
            };
          }

          return result;
        }
      }

      return await GetAgentRequestAsync(agentRequest.Id, cancellationToken)
        .ConfigureAwait(false);
    }
    finally
    {
      // Runs on success, timeout, cancellation or error, removing the handler with the same
      // subject, type and id used to register it.
      Unsubscribe(agentResponseAction!,
                  NotificationSubject.AgentRequest,
                  NotificationType.AgentResponse,
                  agentRequest.Id.ToString());
    }
  }

  /// <summary>
  /// Static, so it needs no client instance or credentials: it issues a plain GET to the version
  /// path of the given host and returns the body text.
  /// </summary>
  public static async Task<string> GetVersionAsync(Uri uri, CancellationToken cancellationToken)
  {
    // Use shared handler and do not dispose it with the client
    using var client = new HttpClient(_sharedHttpMessageHandler, disposeHandler: false)
    {
      BaseAddress = uri
    };

    using var response = await client.GetAsync(new Uri("/version", UriKind.Relative), cancellationToken)
                                     .ConfigureAwait(false);
    if (response.IsSuccessStatusCode)
    {
      var content =
        await response.Content.ReadAsStringAsync(cancellationToken)
                      .ConfigureAwait(false);
      if (content != null)
      {
        return content;
      }
    }

    // Any non-success status ends here, with the status name and number in the message, e.g.
    // NotFound (404).
    throw new
      DrameVoClientInvalidOperationException($"Something went wrong trying to get the version. Response code: {response.StatusCode} ({(int)response.StatusCode})");
  }

  /// <summary>
  /// Regenerates the API token key for a specified token.
  /// </summary>
  /// <param name="apiTokenId">The ID of the API token to regenerate.</param>
  /// <param name="cancellationToken">The cancellation token.</param>
  /// <returns>The updated API token with new credentials.</returns>
  public async Task<ApiToken> RegenerateApiTokenKeyAsync(int apiTokenId, CancellationToken cancellationToken = default)
  {
    try
    {
      // For apiTokenId 5 this is the token set name followed by (5)/RegenerateKey, an action bound
      // to that one token.
      var actionPath = $"{GetEntitySetName<ApiToken>()}({apiTokenId})/RegenerateKey";

      // Call the RegenerateKey method on the API token
      return await _client.CallActionAsync<ApiToken>(
        actionPath,
        null,
        null,
        cancellationToken
      ).ConfigureAwait(false) ?? throw new DrameVoClientGeneralException("Failed to regenerate API token key");
    }
    catch (ODataUnauthorizedException ex)
    {
      // Unauthorized gets its own message here; this catch precedes the general
      // ODataClientException catch, so it is tried first.
      throw new DrameVoClientWebRequestException("API returned Unauthorized when attempting to regenerate the API token key.", ex);
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Fetches blog posts whose title starts with the fixed prefix. The StartsWith predicate is
  /// turned into an OData filter, and the Value list of the GetAllAsync response is returned.
  /// </summary>
  public async Task<List<BloggerPost>> GetReleaseNotes(CancellationToken cancellationToken = default)
  {
    try
    {
      var releaseNotesQuery = _client.For<BloggerPost>(GetEntitySetName<BloggerPost>())
                      .Filter(bp => bp.Title.StartsWith("ReportMagic 3."));

      return (await _client.GetAllAsync(releaseNotesQuery, cancellationToken).ConfigureAwait(false)).Value;
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Finds a post by its PostId through a filter rather than by key. An optional selection narrows
  /// the fields fetched, and no match becomes DrameVoClientNotFoundException.
  /// </summary>
  public async Task<BloggerPost> GetBloggerPostAsync(string postId, Expression<Func<BloggerPost, object>>? selection = null, CancellationToken cancellationToken = default)
  {
    ArgumentNullException.ThrowIfNull(postId);
    try
    {
      var q = _client.For<BloggerPost>(GetEntitySetName<BloggerPost>()).Filter(bp => bp.PostId == postId);
      if (selection != null)
      {
        q = q.Select(selection);
      }

      // FirstOrDefault takes the first match, so if several posts shared a PostId only one of them
      // would come back.
      return (await _client.GetAsync(q, cancellationToken).ConfigureAwait(false)).Value.FirstOrDefault() ??
             throw new DrameVoClientNotFoundException("BloggerPost " + postId + " not found");
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Calls a parameterless action bound to the blog post collection; its result, if any, is
  /// discarded.
  /// </summary>
  public async Task UpdateBloggerCache(CancellationToken cancellationToken)
  {
    try
    {
      var actionName = $"{GetEntitySetName<BloggerPost>()}/UpdateBloggerCache";
      await _client
            .CallActionAsync<object?>(actionName, null, cancellationToken: cancellationToken)
            .ConfigureAwait(false);
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Abandons a certification session.
  /// </summary>
  /// <param name="sessionId">The ID of the certification session to abandon.</param>
  /// <param name="cancellationToken">Cancellation token.</param>
  /// <returns>A task representing the asynchronous operation.</returns>
  public async Task AbandonCertificationSessionAsync(int sessionId, CancellationToken cancellationToken = default)
  {
    try
    {
      // Construct the ActionName to call Abandon on the CertificationSession entity set
      var actionName = $"{GetEntitySetName<CertificationSession>()}({sessionId})/Abandon";

      // Call the Abandon action using the OData client
      await _client
            .CallActionAsync<object?>(actionName, null, cancellationToken: cancellationToken)
            .ConfigureAwait(false);
    }
    catch (ODataClientException ex)
    {
      // OData failures of the Abandon action are turned into the client's own exceptions by
      // MapException, as in the other OData calls here.
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Posts the request as JSON to the CertificationImport endpoint outside the OData path. A failed
  /// status becomes DrameVoClientWebRequestException whose message prefers the service's own error
  /// list over the raw body.
  /// </summary>
  public async Task<CertificationImportResponse> ImportCertificationAsync(CertificationImportRequest request, CancellationToken cancellationToken = default)
  {
    ArgumentNullException.ThrowIfNull(request);

    try
    {
      var response = await _httpClient
                        .PostAsJsonAsync("../api/CertificationImport", request, _jsonSerializerOptions, cancellationToken)
                        .ConfigureAwait(false);

      if (!response.IsSuccessStatusCode)
      {
        // Reading the body as a string buffers it, so the JSON read below can parse the same body,
        // and the raw text stays available for the fallback message.
        var errorContent = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        // Try to parse as a response object to get the errors array
        try
        {
          var errorResponse = await response.Content.ReadFromJsonAsync<CertificationImportResponse>(_jsonSerializerOptions, cancellationToken).ConfigureAwait(false);
          // A null response or an empty list falls through; a list such as A and B becomes the
          // message 'A; B'.
          if (errorResponse?.Errors.Count > 0)
          {
            throw new DrameVoClientWebRequestException(string.Join("; ", errorResponse.Errors));
          }
        }
        catch (DrameVoClientWebRequestException)
        {
          // Rethrown as it is, so the bare catch below does not swallow the error-list exception
          // just thrown.
          throw;
        }
        catch
        {
          // Fall through to generic error message
        }

        // Reached when the body is not a readable response object or holds no errors; the message
        // carries the status name and the raw body.
        throw new DrameVoClientWebRequestException(
          $"Failed to import certification: {response.StatusCode} - {errorContent}");
      }

      var result = await response.Content
                                 .ReadFromJsonAsync<CertificationImportResponse>(_jsonSerializerOptions, cancellationToken)
                                 .ConfigureAwait(false);

      // A success whose body is JSON null is treated as a failure rather than returned as null.
      return result ?? throw new DrameVoClientWebRequestException("Failed to deserialize import response");
    }
    catch (HttpRequestException ex)
    {
      throw new DrameVoClientWebRequestException(ex.Message, ex);
    }
  }

  /// <summary>
  /// Calls GetAvailableConnectionsForReportLibrary bound to a Connection entity with the fixed key
  /// 1, unlike GetConnectionStatus, which passes a real connection id. A null result becomes
  /// DrameVoClientGeneralException.
  /// </summary>
  public async Task<ConnectionTypesAvailableForLibrary> GetConnectionTypesAvailableForReportLibrary(CancellationToken cancellationToken = default)
  {
    try
    {
      var queryBuilder = _client.For<Connection>(GetEntitySetName<Connection>())
                                .Key(1)
                                .Function("GetAvailableConnectionsForReportLibrary", null);
      var result = await _client.CallFunctionAsync<Connection, ConnectionTypesAvailableForLibrary>(queryBuilder, cancellationToken)
                                .ConfigureAwait(false);

      return result ?? throw new DrameVoClientGeneralException("Failed to get Connection types");
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Same pattern as the types call, also with key 1, calling GetConnectionNamesForReportLibrary
  /// instead.
  /// </summary>
  public async Task<ConnectionNamesAvailableForLibrary> GetConnectionNamesAvailableForReportLibrary(CancellationToken cancellationToken = default)
  {
    try
    {
      var queryBuilder = _client.For<Connection>(GetEntitySetName<Connection>())
                                .Key(1)
                                .Function("GetConnectionNamesForReportLibrary", null);
      var result = await _client.CallFunctionAsync<Connection, ConnectionNamesAvailableForLibrary>(queryBuilder, cancellationToken)
                                .ConfigureAwait(false);

      return result ?? throw new DrameVoClientGeneralException("Failed to get Connection names");
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Calls GetStatus on the connection addressed by connectionId; a null result is reported as that
  /// connection not being found.
  /// </summary>
  public async Task<ConnectionStatusInfo> GetConnectionStatus(int connectionId, CancellationToken cancellationToken = default)
  {
    try
    {
      var queryBuilder = _client.For<Connection>(GetEntitySetName<Connection>())
                                .Key(connectionId)
                                .Function("GetStatus", null);

      var result = await _client.CallFunctionAsync<Connection, ConnectionStatusInfo>(queryBuilder, cancellationToken)
                                .ConfigureAwait(false);

      return result ?? throw new DrameVoClientNotFoundException($"Connection {connectionId} not found");
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Returns the statistics function's reply as raw text, with null turned into an empty string
  /// rather than an exception.
  /// </summary>
  public async Task<string> GetConnectionStatistics(int connectionId, CancellationToken cancellationToken = default)
  {
    try
    {
      var queryBuilder = _client.For<Connection>(GetEntitySetName<Connection>())
                                .Key(connectionId)
                                .Function("GetStatistics", null);

      return await _client.CallFunctionAsync<Connection, string>(queryBuilder, cancellationToken).ConfigureAwait(false) ?? String.Empty;
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }


  /// <summary>
  /// Same shape as the statistics call: the key text for the given connection, or an empty string
  /// when the service returns null.
  /// </summary>
  public async Task<string> GetMerakiApiKey(int connectionId, CancellationToken cancellationToken = default)
  {
    try
    {
      var queryBuilder = _client.For<Connection>(GetEntitySetName<Connection>())
                                .Key(connectionId)
                                .Function("GetMerakiApiKey", null);

      return await _client.CallFunctionAsync<Connection, string>(queryBuilder, cancellationToken).ConfigureAwait(false) ?? String.Empty;
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Posts the test request to Connections/TestConnection relative to the base address. HTTP
  /// failures, including a non-success status through EnsureSuccessStatusCode, become
  /// DrameVoClientWebRequestException. A reply that is invalid JSON, or that is JSON null, becomes
  /// DrameVoClientGeneralException.
  /// </summary>
  public async Task<ConnectionStatusInfo> TestConnectionAsync(TestConnectionRequest request, CancellationToken cancellationToken = default)
  {
    ArgumentNullException.ThrowIfNull(request);

    try
    {
      // The request body uses the default serializer options of PostAsJsonAsync, while the reply
      // below is read with the client's own _jsonSerializerOptions.
      using var response = await _httpClient.PostAsJsonAsync("Connections/TestConnection", request, cancellationToken).ConfigureAwait(false);
      response.EnsureSuccessStatusCode();

      var result = await response.Content.ReadFromJsonAsync<ConnectionStatusInfo>(_jsonSerializerOptions, cancellationToken).ConfigureAwait(false);

      return result ?? throw new DrameVoClientGeneralException("Failed to test connection - no response received");
    }
    catch (HttpRequestException ex)
    {
      throw new DrameVoClientWebRequestException("Failed to test connection: " + ex.Message, ex);
    }
    catch (JsonException ex)
    {
      throw new DrameVoClientGeneralException("Failed to parse connection test response: " + ex.Message, ex);
    }
  }

  /// <summary>
  /// Posts the import request as JSON to the ImportConnections action of the Connection set and
  /// returns the service's result object. A non-success status becomes
  /// DrameVoClientGeneralException carrying the status and body, while a failure reported inside a
  /// successful reply comes back as a result with Success false.
  /// </summary>
  public async Task<ConnectionImportResult> ImportConnectionsAsync(ConnectionImportRequest request, CancellationToken cancellationToken = default)
  {
    ArgumentNullException.ThrowIfNull(request);

    try
    {
      var actionName = $"{GetEntitySetName<Connection>()}/ImportConnections";
      var json = JsonSerializer.Serialize(request, _jsonSerializerOptions);
      var content = new StringContent(json, Encoding.UTF8, "application/json");
      var response = await _httpClient.PostAsync(actionName, content, cancellationToken).ConfigureAwait(false);

      var responseContent = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

      // Import returns 200 even when Success=false, so no need to throw on !IsSuccessStatusCode unless it's a true HTTP error
      if (!response.IsSuccessStatusCode)
      {
        throw new DrameVoClientGeneralException($"Import failed: {response.StatusCode} - {responseContent}");
      }

      // A body of JSON null gives a failed result with its own message, so callers check Success
      // rather than handle null.
      return JsonSerializer.Deserialize<ConnectionImportResult>(responseContent, _jsonSerializerOptions)
                   ?? new ConnectionImportResult { Success = false, ErrorMessage = "Failed to deserialize import result" };
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  #region Sync Configs
  /// <summary>
  /// Downloads the stored config of sync syncId as a stream for a given version. A null versionId
  /// leaves the value empty, e.g. SyncConfigs(7)/$value?versionId= for sync 7.
  /// </summary>
  public async Task<Stream> ExportSyncConfig(
    int syncId,
    int? versionId,
    CancellationToken cancellationToken = default)
  {
    try
    {
      var url = $"SyncConfigs({syncId})/$value?versionId={versionId}";

      using var response = await _httpClient
                                 .GetAsync(url, cancellationToken)
                                 .ConfigureAwait(false);

      if (!response.IsSuccessStatusCode)
      {
        var errorContent = await response.Content
                                                .ReadAsStringAsync(cancellationToken)
                                                .ConfigureAwait(false);
        var defaultMessage =
          $"The request failed with status code {(int)response.StatusCode} ({response.StatusCode}).";

        // The exception message comes from ExtractUserFriendlyMessage, with the status-based
        // default as fallback, while the raw body and status code travel with the exception.
        throw new DrameVoClientWebRequestException(
                                                      ExtractUserFriendlyMessage(errorContent, defaultMessage),
                                                      errorContent,
                                                      response.StatusCode);
      }

      // The body is copied into memory because the response is disposed when the method returns;
      // the caller owns the returned stream and should dispose it.
      var buffer = new MemoryStream();
      await response.Content
                          .CopyToAsync(buffer, cancellationToken)
                          .ConfigureAwait(false);
      // Rewinds after the copy; otherwise the caller would start reading at the end and see no
      // data.
      buffer.Position = 0;
      return buffer;
    }
    catch (HttpRequestException ex)
    {
      throw new DrameVoClientWebRequestException(ex.Message, ex);
    }
  }

  /// <summary>
  /// Uploads a config file as raw octet-stream to the SyncConfigs value endpoint, with activate
  /// sent as the literal true or false in the query string.
  /// </summary>
  public async Task<SyncConfigImportResult?> UploadSyncConfigFileAsync(
    Stream stream,
    bool activate = true,
    CancellationToken cancellationToken = default)
  {
    try
    {
      var url = "SyncConfigs/$value?activate=" + (activate ? "true" : "false");

      // StreamContent disposes its stream when it is itself disposed, so the caller's stream is
      // closed once this method returns.
      using var content = new StreamContent(stream);
      content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");

      using var response = await _httpClient
                                 .PostAsync(url, content, cancellationToken)
                                 .ConfigureAwait(false);

      // The body is read before the status check so that it can feed both the error message and
      // the result.
      var responseContent = await response.Content
                                          .ReadAsStringAsync(cancellationToken)
                                          .ConfigureAwait(false);

      if (!response.IsSuccessStatusCode)
      {
        var defaultMessage =
          $"The request failed with status code {(int)response.StatusCode} ({response.StatusCode}).";

        throw new DrameVoClientWebRequestException(
          ExtractUserFriendlyMessage(responseContent, defaultMessage),
          responseContent,
          response.StatusCode);
      }

      // An empty or whitespace body gives null; otherwise the result is read with
      // _syncConfigJsonOptions, which are separate from the options the other calls use.
      return string.IsNullOrWhiteSpace(responseContent)
        ? null
        : JsonSerializer.Deserialize<SyncConfigImportResult>(responseContent, _syncConfigJsonOptions);
    }
    catch (HttpRequestException ex)
    {
      throw new DrameVoClientWebRequestException(ex.Message, ex);
    }
  }
  #endregion

  /// <summary>
  /// Calls GetDocMagicStatuses bound to key 1 of the DocMagicStatusInfos set and returns the list,
  /// or an empty collection when the service returns null.
  /// </summary>
  public async Task<IEnumerable<DocMagicStatusInfo>> GetDocMagicStatuses(CancellationToken cancellationToken)
  {
    try
    {
      var queryBuilder = _client.For<DocMagicStatusInfo>("DocMagicStatusInfos")
                                .Key(1)
                                .Function("GetDocMagicStatuses", null);

      var result = await _client.CallFunctionAsync<DocMagicStatusInfo, List<DocMagicStatusInfo>>(queryBuilder, cancellationToken)
                                .ConfigureAwait(false);

      return result ?? [];
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Reads version info through GetPlusVersions bound to key 1 of DrameVoVersionInfos; a null reply
  /// is reported as not found.
  /// </summary>
  public async Task<DrameVoVersionInfo> GetPlusVersions(CancellationToken cancellationToken)
  {
    try
    {
      var queryBuilder = _client.For<DrameVoVersionInfo>("DrameVoVersionInfos")
                                .Key(1)
                                .Function("GetPlusVersions", null);

      var result = await _client.CallFunctionAsync<DrameVoVersionInfo, DrameVoVersionInfo>(queryBuilder, cancellationToken)
                                .ConfigureAwait(false);

      return result ?? throw new DrameVoClientNotFoundException("Version info not found");
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }

  /// <summary>
  /// Queries stored log entries of one kind for entityId through a function bound to the
  /// ElasticSearchV9Documents set. Paging by skip and take, the sort order, a set of log levels and
  /// a tick-based date range are passed as function parameters, and the entries come back as a JSON
  /// array.
  /// </summary>
  public async Task<JsonArray> GetElasticSearchV9Logs(
    ElasticSearchLogType logType,
    int entityId,
    int skip = 0,
    int take = MaxElasticSearchLogsTake,
    bool sortDescending = true,
    IEnumerable<LogLevel>? logLevels = null,
    long startDateTicks = 0,
    long endDateTicks = 0,
    CancellationToken cancellationToken = default)
  {
    try

    {
      // Each log type maps to its own function name. A value without a mapping throws
      // ArgumentOutOfRangeException, which is not an ODataClientException and so reaches the
      // caller unchanged.
      var functionName = logType switch
      {
        ElasticSearchLogType.AlertMagicAms =>
          "GetAlertMagicAmsLogs",
        ElasticSearchLogType.AlertMagicDeploymentTarget =>
          "GetAlertMagicDeploymentTargetLogs",
        ElasticSearchLogType.AlertMagicIms =>
          "GetAlertMagicImsLogs",
        ElasticSearchLogType.AlertMagicIntegration =>
          "GetAlertMagicIntegrationLogs",
        ElasticSearchLogType.AlertMagicVersion =>
          "GetAlertMagicVersionLogs",
        ElasticSearchLogType.DataMagicSync =>
          "GetDataMagicSyncLogs",
        ElasticSearchLogType.DataMagicSyncExecution =>
          "GetDataMagicSyncExecutionLogs",
        ElasticSearchLogType.BatchJob =>
          "GetBatchJobLogs",
        ElasticSearchLogType.Connection =>
          "GetConnectionLogs",
        ElasticSearchLogType.Job =>
          "GetJobLogs",
        ElasticSearchLogType.Notification =>
          "GetNotificationLogs",
        ElasticSearchLogType.ReportJob =>
          "GetReportJobLogs",
        ElasticSearchLogType.Schedule =>
          "GetScheduleLogs",
        ElasticSearchLogType.Tenant =>
          "GetTenantLogs",
        ElasticSearchLogType.Worker =>
          "GetWorkerLogs",
        _ =>
          throw new ArgumentOutOfRangeException(nameof(logType), logType, null)
      };

      // ConvertLogLevelsToFlags turns the level list into six booleans, one per level from Trace
      // to Critical, each sent as a separate function parameter.
      var (includeTrace, includeDebug, includeInformation, includeWarning, includeError, includeCritical) =
        ConvertLogLevelsToFlags(logLevels);

      // The anonymous object's member names become the function's parameter names, so renaming a
      // local here changes what the service receives.
      var queryBuilder = _client.For<ElasticSearchV9Result>("ElasticSearchV9Documents")
                                .Key(entityId)
                                .Function(functionName,
                                          new
                                          {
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

      var result = await _client
                         .CallFunctionAsync<ElasticSearchV9Result, string>(queryBuilder, cancellationToken)
                         .ConfigureAwait(false);
      // The function returns the entries as one string, which ConvertLogEntriesStringToJsonArray
      // turns into the returned array.
      return ConvertLogEntriesStringToJsonArray(result);
    }
    catch (ODataClientException ex)
    {
      throw MapException(ex);
    }
  }
}
