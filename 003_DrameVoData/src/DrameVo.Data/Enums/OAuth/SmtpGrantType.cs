/*
 * Lists five grant types with display names, valued 0 to 4 in declared order.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums.OAuth;

public enum SmtpGrantType
{
    /// <summary>
    /// AuthorizationCode is 0, the default for unset fields.
    /// </summary>
    [Description("Authorization Code")]
    AuthorizationCode,
    
    [Description("Authorization Code (With PKCE)")]
    AuthorizationCodeWithPkce,
    
    [Description("Client Credentials")]
    ClientCredentials,
    
    [Description("Implicit")]
    Implicit,
    
    [Description("Password Credentials")]
    PasswordCredentials
}
