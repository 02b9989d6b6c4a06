/*
 * Sends an event manager version and its nested child records to the server in one OData action
 * call. Each child collection is passed through FixMinValueDateTimeProperties and flattened into
 * its own list, including grandchildren held by incident specs, problem specs and tests. The
 * nested collections on the parent records are then emptied, so each child travels only in its own
 * flat list. OData client failures are rethrown through MapException.
 */
using DrameVo.Api.Extensions;
using DrameVo.Data;
using Microsoft.AspNetCore.SignalR.Client;
using PanoramicData.OData.Client;
using PanoramicData.OData.Client.Exceptions;
using System.Linq.Expressions;
using System.Web;

namespace DrameVo.Api
{
  public partial class DrameVoClient : IDisposable
  {
    /// <summary>
    /// Needs a non-null version; any null child collection becomes an empty list rather than an
    /// error, so the call still sends every parameter.
    /// </summary>
    public async Task UpdateEventManagerVersion(EventManagerVersion version, CancellationToken cancellationToken = default)
    {
      ArgumentNullException.ThrowIfNull(version);
      // The try block wraps only the OData work, so argument errors from the null check escape
      // unmapped.
      try
      {
        // Create a copy of all the collections you want to set
        var calculationsToUpdate = version.Calculations?.ToList().ConvertAll(calc => calc.FixMinValueDateTimeProperties()) ?? [];
        var deDupesToUpdate = version.DeduplicationFieldTransformations?.ToList().ConvertAll(deDupe => deDupe.FixMinValueDateTimeProperties()) ?? [];
        // Problem specs from every incident spec are merged into one list; two incident specs
        // holding 2 and 3 problem specs give a list of 5.
        var problemSpecsToUpdate = version.IncidentSpecs?.SelectMany(spec =>
                 spec.ProblemSpecs?.ToList().ConvertAll(ps => ps.FixMinValueDateTimeProperties()) ?? []
                 ).ToList() ?? [];
        var snippetsToUpdate = version.Snippets?.ToList().ConvertAll(snippet => snippet.FixMinValueDateTimeProperties()) ?? [];
        var incidentSpecsToUpdate = version.IncidentSpecs?.ToList().ConvertAll(spec => spec.FixMinValueDateTimeProperties()) ?? [];
        var testsToUpdate = version.Tests?.ToList().ConvertAll(test => test.FixMinValueDateTimeProperties()) ?? [];
        var testPayloadsToUpdate = version.TestPayloads?.ToList().ConvertAll(payload => payload.FixMinValueDateTimeProperties()) ?? [];
        //incidentsum
        var actionsToUpdate = version.IncidentSpecs?.SelectMany(spec =>
         spec.Actions?.ToList().ConvertAll(a => a.FixMinValueDateTimeProperties()) ?? []
         ).ToList() ?? [];
        // Incident comment specs and mappings are flattened the same way, across all incident
        // specs, in incident spec order.
        var incidentCommentSpecsToUpdate = version.IncidentSpecs?.SelectMany(spec =>
        spec.CommentSpecs?.ToList().ConvertAll(c => c.FixMinValueDateTimeProperties()) ?? []
        ).ToList() ?? [];
        var mappingsToUpdate = version.IncidentSpecs?.SelectMany(spec =>
        spec.Mappings?.ToList().ConvertAll(m => m.FixMinValueDateTimeProperties()) ?? []
        ).ToList() ?? [];

        //problemsum
        var problemSpecActionsToUpdate = problemSpecsToUpdate.SelectMany(ps => ps.Actions?.ToList().ConvertAll(a => a.FixMinValueDateTimeProperties()) ?? []
        ).ToList() ?? [];
        // These read from the fixed problem specs gathered above, before the clearing loop below
        // empties their Actions, CommentSpecs and Mappings.
        var problemCommentsToUpdate = problemSpecsToUpdate.SelectMany(ps => ps.CommentSpecs?.ToList().ConvertAll(c => c.FixMinValueDateTimeProperties()) ?? []
        ).ToList() ?? [];
        var problemMappingsToUpdate = problemSpecsToUpdate.SelectMany(ps => ps.Mappings?.ToList().ConvertAll(m => m.FixMinValueDateTimeProperties()) ?? []
        ).ToList() ?? [];

        //testsum
        var testOverridesToUpdate = testsToUpdate.SelectMany(test => test.TestOverrides?.ToList().ConvertAll(m => m.FixMinValueDateTimeProperties()) ?? []
        ).ToList() ?? [];



        //clear collections we don't want to update
        // - "incidentsum"
        for (int i = 0; i < incidentSpecsToUpdate.Count; ++i)
        {
          // Clearing happens only after every child list has been built with ToList, so the items
          // gathered earlier stay in their flat lists.
          incidentSpecsToUpdate[i].Actions = [];
          incidentSpecsToUpdate[i].CommentSpecs = [];
          incidentSpecsToUpdate[i].Mappings = [];
          incidentSpecsToUpdate[i].ProblemSpecs = [];
        }

        //- "problemsum"
        for (int i = 0; i < problemSpecsToUpdate.Count; ++i)
        {
          // Problem specs lose their nested children here; those children are sent as
          // problemActions, problemCommentSpecs and problemMappings.
          problemSpecsToUpdate[i].Actions = [];
          problemSpecsToUpdate[i].CommentSpecs = [];
          problemSpecsToUpdate[i].Mappings = [];
        }

        // - "testsum"
        for (int i = 0; i < testsToUpdate.Count; ++i)
        {
          // Test overrides were collected into testOverridesToUpdate before this point, so they
          // are still sent, but only in that separate list.
          testsToUpdate[i].TestOverrides = [];
        }

        //create the action
        var actionPath = GetEntitySetName<EventManagerVersion>() + "/UpdateEventManagerVersion";
        // The anonymous object's property names become the action's parameter names, so renaming
        // any of them changes the request the server receives.
        await _client.CallActionAsync<object>(
            actionPath,
            new
            {
              version = version.FixMinValueDateTimeProperties(),
              calculations = calculationsToUpdate,
              snippets = snippetsToUpdate,
              incidentSpecs = incidentSpecsToUpdate,
              deduplicationFieldTransformations = deDupesToUpdate,
              problemSpecs = problemSpecsToUpdate,
              //incidentsum

              actions = actionsToUpdate,
              incidentCommentSpecs = incidentCommentSpecsToUpdate,
              incidentMappings = mappingsToUpdate,

              //problemsum
              problemActions = problemSpecActionsToUpdate,
              problemCommentSpecs = problemCommentsToUpdate,
              problemMappings = problemMappingsToUpdate,

              //testsum
              tests = testsToUpdate,
              testOverrides = testOverridesToUpdate,

              testPayloads = testPayloadsToUpdate,
            }, cancellationToken: cancellationToken).ConfigureAwait(false);
      }
      catch (ODataClientException odce)
      {
        // MapException builds the exception to throw; the throw here keeps the compiler's
        // return-path checks satisfied.
        throw MapException(odce);
      }
    }
  }
}
