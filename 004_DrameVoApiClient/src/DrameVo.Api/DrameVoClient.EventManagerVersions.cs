/*
 * Creates an event manager version through a single OData action call and exports a stored version
 * as a raw stream. The create path passes the version and every nested entity through
 * FixMinValueDateTimeProperties. It then lifts each child collection out of its parent into its
 * own flat list and empties the parent collections, so children travel only in the flat lists of
 * one parameter object. OData failures are translated by MapException, while the export path uses
 * the plain HttpClient and wraps HttpRequestException instead.
 */
using DrameVo.Api.Exceptions;
using DrameVo.Api.Extensions;
using DrameVo.Data;
using PanoramicData.OData.Client;
using PanoramicData.OData.Client.Exceptions;
using System.Net.Http.Json;
using Task = System.Threading.Tasks.Task;

namespace DrameVo.Api
{
    public partial class DrameVoClient : IDisposable
    {
        /// <inheritdoc />
        public async Task<EventManagerVersion> CreateEventManagerVersion(EventManagerVersion version, CancellationToken cancellationToken = default)
        {
            // A null version fails here with ArgumentNullException before any list is built or
            // request is sent.
            ArgumentNullException.ThrowIfNull(version, nameof(version));
            try
            {
                //Defensive: convert any DateTime.MinValue values to a valid date before sending to API
                var incidentSpecs = (version.IncidentSpecs?.ToList().ConvertAll(s => s.FixMinValueDateTimeProperties()) ?? []).ToList();
                //incident spec child entities
                var problemSpecs = (version.IncidentSpecs?.SelectMany(spec => spec.ProblemSpecs?.ToList().ConvertAll(ps => ps.FixMinValueDateTimeProperties()) ?? []).ToList() ?? []).ToList();
                // Each null collection on the version becomes an empty list, so every payload
                // property is a list and never null; a version with null IncidentSpecs also yields
                // empty lists for all the incident and problem child lists.
                var calculations = (version.Calculations?.ToList().ConvertAll(calc => calc.FixMinValueDateTimeProperties()) ?? []).ToList();
                var snippets = (version.Snippets?.ToList().ConvertAll(c => c.FixMinValueDateTimeProperties()) ?? []).ToList();
                var deDupes = (version.DeduplicationFieldTransformations?.ToList().ConvertAll(deDupe => deDupe.FixMinValueDateTimeProperties()) ?? []).ToList();

                var tests = (version.Tests?.ToList().ConvertAll(test => test.FixMinValueDateTimeProperties()) ?? []).ToList();
                var testPayloads = (version.TestPayloads?.ToList().ConvertAll(payload => payload.FixMinValueDateTimeProperties()) ?? []).ToList();
                //incident spec child actions
                var incidentSpecActions = (version.IncidentSpecs?.SelectMany(spec => spec.Actions?.ToList().ConvertAll(a => a.FixMinValueDateTimeProperties()) ?? []).ToList() ?? []).ToList();
                var incidentCommentSpecs = (version.IncidentSpecs?.SelectMany(spec => spec.CommentSpecs?.ToList().ConvertAll(c => c.FixMinValueDateTimeProperties()) ?? []).ToList() ?? []).ToList();
                var incidentMappings = (version.IncidentSpecs?.SelectMany(spec => spec.Mappings?.ToList().ConvertAll(m => m.FixMinValueDateTimeProperties()) ?? []).ToList() ?? []).ToList();
                // Problem spec children are read from the flattened problemSpecs list, so they are
                // merged across all incident specs: two incident specs, each with one problem spec
                // holding two actions, give four problem spec actions.
                var problemSpecActions = problemSpecs.SelectMany(ps => ps.Actions?.ToList().ConvertAll(a => a.FixMinValueDateTimeProperties()) ?? []).ToList() ?? [];
                var problemCommentSpecs = problemSpecs.SelectMany(ps => ps.CommentSpecs?.ToList().ConvertAll(c => c.FixMinValueDateTimeProperties()) ?? []).ToList() ?? [];
                var problemMappings = problemSpecs.SelectMany(ps => ps.Mappings?.ToList().ConvertAll(m => m.FixMinValueDateTimeProperties()) ?? []).ToList() ?? [];
                var testOverrides = tests.SelectMany(test => test.TestOverrides?.ToList().ConvertAll(m => m.FixMinValueDateTimeProperties()) ?? []).ToList() ?? [];
                // All child lists are gathered above, before these loops run, so emptying the
                // parent collections here cannot drop children from the payload; moving these
                // loops earlier would send empty child lists.
                foreach (var spec in incidentSpecs)
                {
                    spec.Actions = [];
                    spec.CommentSpecs = [];
                    spec.Mappings = [];
                    spec.ProblemSpecs = [];
                }
                foreach (var spec in problemSpecs)
                {
                    spec.Actions = [];
                    spec.CommentSpecs = [];
                    spec.Mappings = [];
                }
                foreach (var test in tests)
                {
                    test.TestOverrides = [];
                }
                // The action is posted under the entity set name for EventManagerVersion, and the
                // anonymous object's property names form the action's parameter names.
                var result = await _client.CallActionAsync<EventManagerVersion>(
                    GetEntitySetName<EventManagerVersion>() + "/CreateEventManagerVersion",
                    new
                    {
                        Version = version.FixMinValueDateTimeProperties(),
                        Calculations = calculations,
                        Snippets = snippets,
                        IncidentSpecs = incidentSpecs,
                        DeduplicationFieldTransformations = deDupes,
                        ProblemSpecs = problemSpecs,
                        IncidentSpecActions = incidentSpecActions,
                        IncidentCommentSpecs = incidentCommentSpecs,
                        IncidentMappings = incidentMappings,
                        ProblemSpecActions = problemSpecActions,
                        ProblemCommentSpecs = problemCommentSpecs,
                        ProblemMappings = problemMappings,
                        Tests = tests,
                        TestOverrides = testOverrides,
                        TestPayloads = testPayloads
                    },
                    null,
                    cancellationToken).ConfigureAwait(false);
                // A null response is treated as a failure rather than returned to the caller.
                return result ?? throw new DrameVoClientGeneralException("Failed to create event manager version");
            }
            catch (ODataClientException oe)
            {
                // Only ODataClientException is mapped here; argument and cancellation exceptions
                // reach the caller unchanged.
                throw MapException(oe);
            }
        }
        /// <inheritdoc />
        public async Task<Stream> ExportEventManagerVersion(int integrationId, int? versionId, CancellationToken cancellationToken = default)
        {
            try
            {
                // The path is relative to the HttpClient base address, and a null versionId
                // interpolates as nothing: integrationId 5 with no version gives
                // IntegrationConfigs(5)/$value?versionId=.
                var queryString = $"IntegrationConfigs({integrationId})/$value?versionId={versionId}";
                // The returned stream belongs to the caller, who must dispose it.
                return await _httpClient.GetStreamAsync(queryString, cancellationToken).ConfigureAwait(false);
            }
            catch (HttpRequestException hre)
            {
                // Only HttpRequestException is wrapped, keeping the original as the inner
                // exception; cancellation propagates as thrown.
                throw new DrameVoClientWebRequestException(hre.Message, hre);
            }
        }
    }
}
