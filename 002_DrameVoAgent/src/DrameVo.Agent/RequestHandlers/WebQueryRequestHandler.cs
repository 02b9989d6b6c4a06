/*
 * Performs an HTTP GET of the request's Content URI through a shared client. It packs the body,
 * status, reason phrase and headers into an AgentWebQueryResponse, which is serialized as JSON
 * into the request's scalar. A non-success status is returned as data rather than thrown.
 */
using DrameVo.Api.Shared.Agent;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent.RequestHandlers
{
    /// <summary>
    /// GETs the URL in the request's Content and answers an <see cref="AgentWebQueryResponse"/> as Json.
    /// </summary>
    internal class WebQueryRequestHandler : IAgentRequestHandler
    {
        /// <summary>
        /// One static client is reused by every request instead of being created per call.
        /// </summary>
        private static readonly HttpClient _httpClient = new();

        public async Task ExecuteRequestAsync(
            AgentRequest agentRequest,
            ILogger logger,
            CancellationToken cancellationToken)
        {
            // Null content throws ArgumentException, and a string that is not an absolute URI
            // makes the Uri constructor throw.
            var uri = new Uri(agentRequest.Content ?? throw new ArgumentException("Agent request must have non-null content.", nameof(agentRequest)));
            using var response = await _httpClient.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            var agentWebQueryResponse = new AgentWebQueryResponse
            {
                Content = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false),
                IsSuccess = response.IsSuccessStatusCode,
                StatusCode = (int)response.StatusCode,
                Headers = response.Headers.Concat(response.Content.Headers).ToDictionary(header => header.Key, header => header.Value.ToList()),
                ReasonPhrase = response.ReasonPhrase ?? string.Empty
            };

            agentRequest.AgentResponseType = AgentResponseType.Json;
            agentRequest.ResponseScalar = JsonSerializer.Serialize(agentWebQueryResponse);
        }
    }
}
