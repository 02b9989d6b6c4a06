/*
 * Wraps remote OData functions and actions for Meraki network settings, payload templates and
 * webhook servers, system metrics, notifications, payload replay, the current user and their
 * permissions, connection passwords, and project dashboards and issues. Most methods build a query
 * with _client.For<T>(set), an optional Key and Function(name, parameters), then await
 * CallFunctionAsync, or post to a "set/Action" path through CallActionAsync. Null results are
 * handled per method: collections become empty, most single lookups throw
 * DrameVoClientNotFoundException, and creates throw DrameVoClientGeneralException. An
 * ODataClientException is always replaced by whatever MapException returns. GetSystemMetrics and
 * the two raw methods use _httpClient instead, and wrap HttpRequestException in
 * DrameVoClientWebRequestException.
 */
using DrameVo.Api.Exceptions;
using DrameVo.Api.Extensions;
using DrameVo.Data;
using DrameVo.Data.Models.Jira;
using DrameVo.Data.Models.Meraki;
using PanoramicData.OData.Client;
using PanoramicData.OData.Client.Exceptions;

namespace DrameVo.Api;

public partial class DrameVoClient : IDisposable
{
    #region Public Methods

    /// <summary>
    /// The key is fixed at 1 whatever the arguments, so connectionId and merakiOrganizationId reach
    /// the server only as function parameters. A null reply becomes an empty list, so callers can
    /// enumerate the result without a null check.
    /// </summary>
    public async Task<IEnumerable<MerakiConfigTemplateInfo>> GetMerakiConfigTemplateInfos(int connectionId, string merakiOrganizationId,
       CancellationToken cancellationToken)
    {
        try
        {
            var odataQueryBuilder = _client.For<MerakiConfigTemplateInfo>("MerakiConfigTemplateInfos")
                .Key(1)
                .Function("GetMerakiConfigTemplateInfos", new { connectionId, merakiOrganizationId });

            return await _client.CallFunctionAsync<MerakiConfigTemplateInfo, List<MerakiConfigTemplateInfo>>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? new List<MerakiConfigTemplateInfo>();
        }
        catch (ODataClientException ex)
        {
            // The original exception is not rethrown; the caller sees only the exception that
            // MapException builds from it.
            throw MapException(ex);
        }
    }

    /// <summary>
    /// Unlike the collection lookup above, a null reply is treated as absence and surfaces as
    /// DrameVoClientNotFoundException rather than a null return.
    /// </summary>
    public async Task<MerakiNetworkAlertSettings> GetMerakiNetworkAlertSettings(int connectionId, string merakiNetworkId, CancellationToken cancellationToken)
    {
        try
        {
            var odataQueryBuilder = _client.For<MerakiNetworkAlertSettings>("MerakiNetworkAlertSettings")
                .Key(1)
                .Function("GetMerakiNetworkAlertSettings", new { connectionId, merakiNetworkId });

            return await _client.CallFunctionAsync<MerakiNetworkAlertSettings, MerakiNetworkAlertSettings>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? throw new DrameVoClientNotFoundException("Meraki network alert settings not found");
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The call is unbound and addressed by a "EntitySet/Action" path string, with the connection,
    /// network and settings object carried as the action's parameters. The server's bool is
    /// returned unchanged, so false means the server reported failure, not that an exception
    /// occurred.
    /// </summary>
    public async Task<bool> UpdateMerakiNetworkAlertSettings(int connectionId, string merakiNetworkId, MerakiNetworkAlertSettings merakiNetworkAlertSettings,
        CancellationToken cancellationToken = default)
    {
        try
        {
            string action = "MerakiNetworkAlertSettings/UpdateNetworkAlertSettings";
            return await _client.CallActionAsync<bool>(action, new { connectionId, merakiNetworkId, merakiNetworkAlertSettings },
                null, cancellationToken).ConfigureAwait(false);
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The function name is plural, but the reply is read as one MerakiPayloadTemplateInfo; a null
    /// reply throws DrameVoClientNotFoundException.
    /// </summary>
    public async Task<MerakiPayloadTemplateInfo> GetMerakiPayloadTemplateInfo(int connectionId, string merakiNetworkId, CancellationToken cancellationToken)
    {
        try
        {
            var odataQueryBuilder = _client.For<MerakiPayloadTemplateInfo>("MerakiPayloadTemplateInfos")
                .Key(1)
                .Function("GetMerakiPayloadTemplateInfos", new { connectionId, merakiNetworkId });

            return await _client.CallFunctionAsync<MerakiPayloadTemplateInfo, MerakiPayloadTemplateInfo>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? throw new DrameVoClientNotFoundException("Meraki payload template not found");
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The deletion is sent as a function call, not an action, and its reply is read as object and
    /// discarded.
    /// </summary>
    public async Task<bool> DeleteMerakiPayloadTemplates(int connectionId, string merakiNetworkId, string merakiPayloadTemplateId, CancellationToken cancellationToken)
    {
        try
        {
            var odataQueryBuilder = _client.For<MerakiPayloadTemplateInfo>("MerakiPayloadTemplateInfos")
                .Key(1)
                .Function("DeleteMerakiPayloadTemplates", new { connectionId, merakiNetworkId, merakiPayloadTemplateId });

            await _client.CallFunctionAsync<MerakiPayloadTemplateInfo, object>(odataQueryBuilder, cancellationToken).ConfigureAwait(false);
            // True is returned whenever the call finishes without an exception, so this method
            // never returns false; failures arrive only as mapped exceptions.
            return true;
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// A null reply from the create action throws DrameVoClientGeneralException instead of
    /// DrameVoClientNotFoundException, because nothing was being looked up.
    /// </summary>
    public async Task<MerakiPayloadTemplateInfo> CreateMerakiPayloadTemplate(int connectionId, string merakiNetworkId, MerakiPayloadTemplateInfo merakiPayloadTemplate,
        CancellationToken cancellationToken = default)
    {
        try
        {
            string action = "MerakiPayloadTemplateInfos/CreateMerakiPayloadTemplate";
            return await _client.CallActionAsync<MerakiPayloadTemplateInfo>(action, new { connectionId, merakiNetworkId, merakiPayloadTemplate }, null, cancellationToken).ConfigureAwait(false)
                ?? throw new DrameVoClientGeneralException("Failed to create Meraki payload template");
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The template id and name are sent together with the integration id, so the new webhook
    /// server is created against an existing payload template. That template can come from
    /// CreateMerakiPayloadTemplate.
    /// </summary>
    public async Task<MerakiWebHookHttpServer> CreateMerakiWebHookHttpServer(int connectionId, int integrationId, string merakiNetworkId, string merakiPayloadTemplateId,
        string merakiPayloadTemplateName, CancellationToken cancellationToken = default)
    {
        try
        {
            string action = "MerakiWebHookHttpServers/CreateWebHookHttpServer";
            return await _client.CallActionAsync<MerakiWebHookHttpServer>(action, new { connectionId, integrationId, merakiNetworkId, merakiPayloadTemplateId, merakiPayloadTemplateName }, null, cancellationToken).ConfigureAwait(false)
                ?? throw new DrameVoClientGeneralException("Failed to create Meraki webhook HTTP server");
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The reply is read as a single info object despite the plural function name; a null reply
    /// throws DrameVoClientNotFoundException.
    /// </summary>
    public async Task<MerakiWebHookHttpServerInfo> GetMerakiWebHookHttpServers(int connectionId, string merakiNetworkId, CancellationToken cancellationToken)
    {
        try
        {
            var odataQueryBuilder = _client.For<MerakiWebHookHttpServerInfo>("MerakiWebHookHttpServerInfos")
                .Key(1)
                .Function("GetMerakiWebHookHttpServerInfos", new { connectionId, merakiNetworkId });

            return await _client.CallFunctionAsync<MerakiWebHookHttpServerInfo, MerakiWebHookHttpServerInfo>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? throw new DrameVoClientNotFoundException("Meraki webhook HTTP server not found");
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// Follows the same pattern as DeleteMerakiPayloadTemplates: the function's reply is discarded
    /// and true is returned once the call completes.
    /// </summary>
    public async Task<bool> DeleteMerakiWebHookHttpServer(int connectionId, string merakiNetworkId, string merakiWebHookHttpServerId, CancellationToken cancellationToken)
    {
        try
        {
            var odataQueryBuilder = _client.For<MerakiWebHookHttpServerInfo>("MerakiWebHookHttpServerInfos")
                .Key(1)
                .Function("DeleteMerakiWebHookHttpServer", new { connectionId, merakiNetworkId, merakiWebHookHttpServerId });

            await _client.CallFunctionAsync<MerakiWebHookHttpServerInfo, object>(odataQueryBuilder, cancellationToken).ConfigureAwait(false);
            return true;
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The request URI is built by hand rather than through the query builder. String arguments go
    /// inside single quotes and numbers go in bare, and $format=text/csv is appended. For example,
    /// system "a", ticks 10 and 20, ids 1, 2, 3 and granularity "g" give
    /// metrics(1)/GetSystemMetrics(system='a',startTicks=10,endTicks=20,eventManagerInstanceId=1,eventManagerId=2,eventManagerVersionId=3,granularity='g')?$format=text/csv.
    /// </summary>
    public async Task<IEnumerable<Metric>> GetSystemMetrics(string system, long startTicks, long endTicks,
        int eventManagerInstanceId, int eventManagerId, int eventManagerVersionId, string granularity, CancellationToken cancellationToken = default)
    {
        try
        {
            var relativeUri = $"metrics(1)/GetSystemMetrics(system='{system}',startTicks={startTicks},endTicks={endTicks}," +
                $"eventManagerInstanceId={eventManagerInstanceId},eventManagerId={eventManagerId},eventManagerVersionId={eventManagerVersionId},granularity='{granularity}')" +
                $"?$format=text/csv";

            // The request goes through _httpClient and the ExecuteAsEnumerableAsync extension, so
            // transport failures can surface as HttpRequestException as well as
            // ODataClientException; both are caught below.
            return await _httpClient.ExecuteAsEnumerableAsync<Metric>(
                relativeUri,
                cancellationToken).ConfigureAwait(false);
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
        catch (HttpRequestException ex)
        {
            // The HttpRequestException's message is kept and the exception is attached as the
            // inner exception.
            throw new DrameVoClientWebRequestException(ex.Message, ex);
        }
    }

    /// <summary>
    /// Recipients and attachments travel as separate action parameters instead of inside the
    /// notification. A null list is sent as an empty list, so the server always receives all three
    /// parameters.
    /// </summary>
    public async Task<Notification> CreateNotification(
        Notification notification,
        List<NotificationRecipient>? notificationRecipients = null,
        List<NotificationAttachment>? notificationAttachments = null,
        CancellationToken cancellationToken = default)
    {
        try
        {
            // This changes the caller's own notification object: both collections are left null
            // after the call returns. Clearing them keeps the nested collections out of the
            // notification parameter.
            notification.NotificationAttachments = null;
            notification.NotificationRecipients = null;

            // The action path is the entity set name that GetEntitySetName resolves for
            // Notification, followed by "/CreateNotification".
            var action = GetEntitySetName<Notification>() + "/CreateNotification";
            // Each recipient and attachment list goes through ConvertAll, which builds a new list
            // from what FixMinValueDateTimeProperties returns for each element. The notification
            // itself is passed through the same method.
            return await _client.CallActionAsync<Notification>(
                action,
                new
                {
                    notification = notification
                        .FixMinValueDateTimeProperties(),
                    notificationRecipients = notificationRecipients?
                        .ConvertAll(c => c.FixMinValueDateTimeProperties())
                        ?? new List<NotificationRecipient>(),
                    notificationAttachments = notificationAttachments?
                        .ConvertAll(c => c.FixMinValueDateTimeProperties())
                        ?? new List<NotificationAttachment>()
                },
                null,
                cancellationToken).ConfigureAwait(false)
                ?? throw new DrameVoClientGeneralException("Failed to create notification");
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The payload id is the entity key, and the bound function takes no parameters. The server's
    /// bool is returned as is.
    /// </summary>
    public async Task<bool> ReplayPayload(int payloadId, CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<EventManagerPayload>("EventManagerPayloads")
                .Key(payloadId)
                .Function("ReplayPayload", null);

            return await _client.CallFunctionAsync<EventManagerPayload, bool>(odataQueryBuilder, cancellationToken).ConfigureAwait(false);
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// No key is set, so GetCurrentUser is called on the Person collection itself. A null reply
    /// throws DrameVoClientNotFoundException.
    /// </summary>
    public async Task<Person> GetCurrentUserAsync(CancellationToken cancellationToken)
    {
        try
        {
            var odataQueryBuilder = _client.For<Person>(GetEntitySetName<Person>())
                .Function("GetCurrentUser", null);

            return await _client.CallFunctionAsync<Person, Person>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? throw new DrameVoClientNotFoundException("Current user not found");
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// Unlike GetCurrentUser, this call addresses Person with the fixed key 1 before the function
    /// name.
    /// </summary>
    public async Task<bool> HasCurrentUsersTenantAcceptedTerms(CancellationToken cancellationToken)
    {
        try
        {
            var odataQueryBuilder = _client.For<Person>(GetEntitySetName<Person>())
                .Key(1)
                .Function("HasCurrentUsersTenantAcceptedTerms", null);

            return await _client.CallFunctionAsync<Person, bool>(odataQueryBuilder, cancellationToken).ConfigureAwait(false);
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The tenant id goes in the key position of the Person set, so tenant 5 yields
    /// "{set}(5)/AssignUserToTenant". The call has no parameters and its reply is discarded, so
    /// success is only the absence of an exception.
    /// </summary>
    public async Task AssignUserToTenant(int tenantId, CancellationToken cancellationToken)
    {
        try
        {
            var action = $"{GetEntitySetName<Person>()}({tenantId})/AssignUserToTenant";

            await _client.CallActionAsync<object>(action, null, null, cancellationToken).ConfigureAwait(false);
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The connection id is the entity key. A null reply becomes an empty string, so callers cannot
    /// tell a null reply from an empty password.
    /// </summary>
    public async Task<string> GetConnectionPasswordClearTextAsync(int connectionId, CancellationToken cancellationToken)
    {
        try
        {
            var odataQueryBuilder = _client.For<Connection>(GetEntitySetName<Connection>())
                .Key(connectionId)
                .Function("GetPasswordClearText", null);

            return await _client.CallFunctionAsync<Connection, string>(odataQueryBuilder, cancellationToken).ConfigureAwait(false) ?? string.Empty;
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// Fetches every permission of the current user; a null reply becomes an empty list.
    /// </summary>
    public async Task<IEnumerable<RolePermission>> GetMyPermissionsAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<RolePermission>(GetEntitySetName<RolePermission>())
                .Function("GetMyPermissions", null);

            return await _client.CallFunctionAsync<RolePermission, List<RolePermission>>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? new List<RolePermission>();
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// Sends the same GetMyPermissions request as the overload above and filters the result on the
    /// client by Type. The server never receives rolePermissionType.
    /// </summary>
    public async Task<IEnumerable<RolePermission>> GetMyPermissionsAsync(RolePermissionType rolePermissionType,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<RolePermission>(GetEntitySetName<RolePermission>())
                .Function("GetMyPermissions", null);

            var permissions = await _client.CallFunctionAsync<RolePermission, List<RolePermission>>(odataQueryBuilder, cancellationToken).ConfigureAwait(false);

            // The Where is deferred, so the filter runs when the caller enumerates the result,
            // over the list already fetched. A null reply becomes an empty array.
            return permissions?.Where(rp => rp.Type == rolePermissionType) ?? Array.Empty<RolePermission>();
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// Project dashboard functions are called on the "ProjectDashboards" set without a key. The
    /// type argument to For changes per method only to match the expected reply type.
    /// </summary>
    public async Task<List<ProjectDashboardSection>> GetProjectDashboardSectionsAsync(int dashboardId, CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<ProjectDashboardSection>("ProjectDashboards")
                .Function("GetProjectDashboardSections", new { dashboardId });

            return await _client.CallFunctionAsync<ProjectDashboardSection, List<ProjectDashboardSection>>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? new List<ProjectDashboardSection>();
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The dashboard id and filter id are both function parameters; a null reply becomes an empty
    /// list.
    /// </summary>
    public async Task<List<ProjectIssue>> GetProjectDashboardSectionIssuesAsync(int dashboardId, string filterId, CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<ProjectIssue>("ProjectDashboards")
                .Function("GetProjectDashboardSectionIssues", new { dashboardId, filterId });

            return await _client.CallFunctionAsync<ProjectIssue, List<ProjectIssue>>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? new List<ProjectIssue>();
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// Unlike most single-object lookups here, a null reply is returned as is, so callers must
    /// handle null themselves.
    /// </summary>
    public async Task<ProjectDashboardPreview> PreviewJiraDashboardAsync(int jiraDashboardId, CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<ProjectDashboardPreview>("ProjectDashboards")
                .Function("PreviewJiraDashboard", new { jiraDashboardId });

            return await _client.CallFunctionAsync<ProjectDashboardPreview, ProjectDashboardPreview>(odataQueryBuilder, cancellationToken).ConfigureAwait(false);
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The project id and start date are sent as parameters of a function addressed under the fixed
    /// key 1. A null reply becomes an empty list.
    /// </summary>
    public async Task<IEnumerable<ProjectTimeEntry>> GetProjectTimeEntries(long projectId, DateTime fromDate, CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<ProjectTimeEntry>("ProjectTimeEntries")
                .Key(1)
                .Function("GetProjectTimeEntriesById", new { projectId, fromDate });

            return await _client.CallFunctionAsync<ProjectTimeEntry, List<ProjectTimeEntry>>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? new List<ProjectTimeEntry>();
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    public async Task<ProjectIssue> CreateProjectIssueAsync(ProjectIssue issue, CancellationToken cancellationToken = default)
    {
        // A null issue throws ArgumentNullException before any request is sent, and that exception
        // is outside the try, so it is not mapped.
        ArgumentNullException.ThrowIfNull(issue);

        try
        {
            // The issue is passed through FixMinValueDateTimeProperties and sent as the "issue"
            // parameter. A null reply throws DrameVoClientGeneralException.
            var action = GetEntitySetName<ProjectIssue>() + "/CreateProjectIssue";
            return await _client.CallActionAsync<ProjectIssue>(
                action,
                new
                {
                    issue = issue.FixMinValueDateTimeProperties()
                }, 
                null, 
                cancellationToken).ConfigureAwait(false)
                ?? throw new DrameVoClientGeneralException("Failed to create ProjectIssue.");
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The issue-level lookups below all call functions on "ProjectIssues" with issueKey as the
    /// only parameter. Each returns an empty list when the reply is null.
    /// </summary>
    public async Task<IEnumerable<JiraTransition>> GetAvailableIssueTransitions(string issueKey, CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<JiraTransition>("ProjectIssues")
                .Function("GetAvailableTransitions", new { issueKey });

            return await _client.CallFunctionAsync<JiraTransition, List<JiraTransition>>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? new List<JiraTransition>();
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The lookup is keyed by an issue, not by a project id, so the versions returned are those the
    /// server links to that issue.
    /// </summary>
    public async Task<IEnumerable<ProjectVersionInfo>> GetProjectVersionsAsync(string issueKey, CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<ProjectVersionInfo>("ProjectIssues")
                .Function("GetProjectVersions", new { issueKey });

            return await _client.CallFunctionAsync<ProjectVersionInfo, List<ProjectVersionInfo>>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? new List<ProjectVersionInfo>();
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    public async Task<IEnumerable<ProjectIssueUser>> GetAssignableUsersAsync(string issueKey, CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<ProjectIssueUser>("ProjectIssues")
                .Function("GetAssignableUsers", new { issueKey });

            return await _client.CallFunctionAsync<ProjectIssueUser, List<ProjectIssueUser>>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? new List<ProjectIssueUser>();
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The return type is a concrete List rather than IEnumerable, so callers may add to or sort
    /// the result directly.
    /// </summary>
    public async Task<List<ProjectIssueComment>> GetProjectIssueCommentsAsync(string issueKey, CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<ProjectIssueComment>("ProjectIssues")
                .Function("GetProjectIssueComments", new { issueKey });

            return await _client.CallFunctionAsync<ProjectIssueComment, List<ProjectIssueComment>>(odataQueryBuilder, cancellationToken).ConfigureAwait(false)
                ?? new List<ProjectIssueComment>();
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }

    /// <summary>
    /// The reply is returned without a null check, like PreviewJiraDashboardAsync, so a missing
    /// issue may come back as null rather than an exception.
    /// </summary>
    public async Task<ProjectIssue> GetProjectIssueWithRenderedDescriptionAsync(string issueKey, CancellationToken cancellationToken = default)
    {
        try
        {
            var odataQueryBuilder = _client.For<ProjectIssue>("ProjectIssues")
                .Function("GetProjectIssueWithRenderedDescription", new { issueKey });

            return await _client.CallFunctionAsync<ProjectIssue, ProjectIssue>(odataQueryBuilder, cancellationToken).ConfigureAwait(false);
        }
        catch (ODataClientException ex)
        {
            throw MapException(ex);
        }
    }
    
    /// <summary>
    /// Only relative URIs are accepted, so the request is resolved against _httpClient's base
    /// address. The body is returned as a string typed as object.
    /// </summary>
    public async Task<object> GetRawODataResponseAsync(Uri uri, CancellationToken cancellationToken)
    {
        if (uri.IsAbsoluteUri)
        {
            throw new ArgumentException("The provided URL must be a relative URI.", nameof(uri));
        }

        try
        {
            // GetStringAsync throws HttpRequestException on a non-success status, and that
            // exception is wrapped below, so error bodies are not returned.
            return await _httpClient.GetStringAsync(uri, cancellationToken).ConfigureAwait(false);
        }
        catch (HttpRequestException ex)
        {
            throw new DrameVoClientWebRequestException(ex.Message, ex);
        }
    }

    /// <summary>
    /// Posts the JSON text as-is and returns the response body as a string typed as object. As with
    /// the GET above, absolute URIs are rejected before any request is sent.
    /// </summary>
    public async Task<object> PostRawODataAsync(Uri uri, string jsonContent, CancellationToken cancellationToken)
    {
        if (uri.IsAbsoluteUri)
        {
            throw new ArgumentException("The provided URL must be a relative URI.", nameof(uri));
        }

        try
        {
            // Both the content and the response are disposed when the method exits, including when
            // it exits by an exception.
            using var content = new StringContent(jsonContent, System.Text.Encoding.UTF8, "application/json");

            using var response = await _httpClient.PostAsync(uri, content, cancellationToken).ConfigureAwait(false);

            // The body is read before the status is checked, so an error reply's body is available
            // when building the exception.
            var body = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

            if (!response.IsSuccessStatusCode)
            {
                // This is the message used when the body yields nothing better; for example, a 404
                // gives "The request failed with status code 404 (NotFound)."
                var fallback = $"The request failed with status code {(int)response.StatusCode} ({response.StatusCode}).";
                var friendly = ExtractUserFriendlyMessage(body, fallback);
                // The raw body and the status code go into the exception alongside the friendly
                // message, so callers can inspect the full server reply.
                throw new DrameVoClientWebRequestException(friendly, body, response.StatusCode);
            }

            return body;
        }
        catch (HttpRequestException ex)
        {
            // Only transport-level HttpRequestException is wrapped here; a non-success status has
            // already been turned into an exception above.
            throw new DrameVoClientWebRequestException(ex.Message, ex);
        }
    }

    #endregion
}
