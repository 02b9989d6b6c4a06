/*
 * Record holding one email template's key, display name, subject and body.
 */
namespace DrameVo.Api.Shared;

public record EmailTemplate(
    string Key,
    string DisplayName,
    string Subject,
    string Body);
