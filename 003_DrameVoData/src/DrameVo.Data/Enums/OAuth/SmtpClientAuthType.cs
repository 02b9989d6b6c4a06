/*
 * Two ways to send client credentials, valued 0 and 1, each with display text.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums.OAuth;

public enum SmtpClientAuthType
{
    [Description("Send as Basic Auth header")]
    SendAsBasicAuthHeader,
    
    [Description("Send client credentials in body")]
    SendClientCredentialsInBody
}
