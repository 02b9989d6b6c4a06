/*
 * Request to re-authenticate with an existing token, with optional custom headers that default to
 * an empty dictionary.
 */
using System.ComponentModel.DataAnnotations;

namespace DrameVo.Api.Shared;

public class ReAuthenticationRequest
{
    [Required]
    public string ExistingToken { get; set; } = string.Empty;

    public Dictionary<string, string> CustomHeaders { get; set; } = [];

    public ReAuthenticationRequest() { }

    public ReAuthenticationRequest(string existingToken)
    {
        ExistingToken = existingToken;
    }

    public ReAuthenticationRequest(string existingToken, Dictionary<string, string> customHeaders)
    {
        ExistingToken = existingToken;
        // Keeps the caller's dictionary instance, so later changes to it show here.
        CustomHeaders = customHeaders;
    }
}
