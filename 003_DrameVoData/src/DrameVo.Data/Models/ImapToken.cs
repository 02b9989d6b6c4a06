/*
 * Token response read with System.Text.Json, where access_token and expires_in bind by their JSON
 * names; Created has no JSON name attribute.
 */
using System.Text.Json.Serialization;

namespace DrameVo.Data;

// https://docs.microsoft.com/en-us/exchange/client-developer/legacy-protocols/how-to-authenticate-an-imap-pop-smtp-application-by-using-oauth
// POST /{tenant}/oauth2/v2.0/token
// content-type: application/x-www-form-urlencoded
// scope={client_id}/.default&
// client_id={client_id}&
// client_secret={client_secret}&
// grant_type=client_credentials&
public class ImapToken
{
    [JsonPropertyName("access_token")] public string AccessToken { get; set; } = string.Empty;
    [JsonPropertyName("expires_in")] public int ExpiresIn { get; set; }
    public DateTime? Created { get; set; }

    /// <summary>
    /// The token is expired when Created is unset, or when Created plus ExpiresIn seconds is
    /// earlier than UtcNow. For example, a token created 3600 seconds ago with ExpiresIn 3599 is
    /// expired. Created must be in UTC.
    /// </summary>
    public bool HasExpired => !Created.HasValue || Created.Value.AddSeconds(ExpiresIn) < DateTime.UtcNow;
}
