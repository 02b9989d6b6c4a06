/*
 * Lists SMTP authentication modes with explicit, gapped values 0, 3 and 6.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums.OAuth;

public enum SmtpAuthType
{
    [Description("None")]
    None = 0,
    /// <summary>
    /// The value is 3, not 1, so 1, 2, 4 and 5 match no member.
    /// </summary>
    [Description("Basic Auth")]
    Basic = 3,
    [Description("OAuth 2.0")]
    Oauth2 = 6
}
