/*
 * Holds one agent's settings: the API address and token credentials, a concurrency limit, optional
 * MonitorMagic, syslog and NetFlow sections, a connection id and a discovery delay. Validate
 * checks the required values. GetDrameVoClientOptionsAsync exchanges the token name and key for a
 * JWT and wraps it in client options. Running Validate first ensures ApiUrl is non-null before
 * ToString is called on it.
 */
using DrameVo.Agent.Exceptions;
using System;
using System.Threading;
using System.Threading.Tasks;
using DrameVo.Api;
using PanoramicData.NetFlowServer.Config;
using PanoramicData.SyslogServer.Config;
using DrameVo.Api.Shared;

namespace DrameVo.Agent.Config
{
    public class AgentConfiguration
    {
        public required Uri ApiUrl { get; set; }

        public required string ApiTokenName { get; set; }

        public required string ApiTokenKey { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of requests to be processed concurrently.
        /// </summary>
        public int? MaxConcurrentRequests { get; set; } = 5;

        public MonitorMagicConfiguration? MonitorMagic { get; set; }

        public SyslogServerConfiguration? Syslog { get; set; }

        public NetFlowServerConfiguration? NetFlow { get; set; }

        public Int32 ConnectionId { get; set; }

        /// <summary>
        /// The default of 60_000 ms is one minute between discovery passes.
        /// </summary>
        public Int32 DiscoveryLoopDelayMs { get; set; } = 60_000;

        /// <summary>
        /// The same ApiUrl string is used for authentication and for the returned options, so the
        /// JWT is presented to the server that issued it. A null authentication response becomes an
        /// InvalidOperationException rather than a null options object.
        /// </summary>
        internal async Task<DrameVoClientOptions> GetDrameVoClientOptionsAsync(CancellationToken cancellationToken)
        {
            var authenticationResponse = (await DrameVoClient.GetJwtFromTokenAsync(
                ApiUrl.ToString(),
                ApiTokenName,
                ApiTokenKey,
                cancellationToken).ConfigureAwait(false)) ?? throw new InvalidOperationException("Authentication response is null");
            return new DrameVoClientOptions
            {
                Url = ApiUrl.ToString(),
                AccessToken = authenticationResponse.AccessToken,
                AuthMechanism = AuthMechanism.Jwt
            };
        }

        /// <summary>
        /// The checks run in order and stop at the first failure. The null check must come before
        /// IsAbsoluteUri, or a missing URL would end in a NullReferenceException. URL problems
        /// throw ConfigurationException, while token and connection problems throw
        /// ArgumentException.
        /// </summary>
        internal void Validate()
        {
            if (ApiUrl is null)
            {
                throw new ConfigurationException($"{nameof(ApiUrl)} is missing from the Agent configuration.");
            }

            // A relative value such as "api/v1" fails here, because it has no scheme or host.
            if (ApiUrl.IsAbsoluteUri == false)
            {
                throw new ConfigurationException($"{nameof(ApiUrl)} {ApiUrl} is not a valid URI in the Agent configuration.");
            }

            if (string.IsNullOrEmpty(ApiTokenName))
            {
                throw new ArgumentException($"{nameof(ApiTokenName)} is missing from the Agent configuration.");
            }

            if (string.IsNullOrEmpty(ApiTokenKey))
            {
                throw new ArgumentException($"{nameof(ApiTokenKey)} is missing from the Agent configuration.");
            }

            // ConnectionId defaults to 0, so a configuration that omits it is rejected here.
            if (ConnectionId < 1)
            {
                throw new ArgumentException($"{nameof(ConnectionId)} should be a positive integer in the Agent configuration.");
            }
        }
    }
}
