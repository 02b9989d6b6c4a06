/*
 * Holds the settings for sending mail over SMTP: the sender identity, whether SSL is used, and the
 * auth type together with the client, scope, token URL and grant fields that it may need. Basic is
 * the default auth type.
 */
using DrameVo.Data.Enums.OAuth;

namespace DrameVo.Data;

public class SmtpConnectionConfiguration
{
  public bool UseSsl { get; set; }
  public string FromDisplayName { get; set; } = string.Empty;
  public string FromAddress { get; set; } = string.Empty;
  public SmtpAuthType AuthType { get; set; } = SmtpAuthType.Basic;
  public string ClientId { get; set; } = string.Empty;
  public string Scope { get; set; } = string.Empty;
  public string TokenUrl { get; set; }
  public SmtpGrantType? GrantType { get; set; }
  public SmtpClientAuthType? ClientAuthType { get; set; }
}
