/*
 * Holds one comment on an issue, with its author, body and timestamps. Its computed properties
 * read an author header out of the body. A comment posted through ProMagic on someone's behalf
 * starts with a line like "<name> (<email>) added this comment using ProMagic:", wrapped in <p>
 * tags when HasHtmlBody is true. ActualAuthorName and ActualAuthorEmail return the name or email
 * captured from that header, or the stored author fields if the header is absent.
 * BodyWithoutAuthorName returns the body with that header removed. If matching throws, each
 * property falls back to its stored value.
 */
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public partial class ProjectIssueComment : IdentifiedItem
{
    [Comment("Display name of the user who authored the comment")]
    public string AuthorDisplayName { get; set; } = string.Empty;

    [Comment("Email address of the comment's author")]
    public string AuthorEmail { get; set; } = string.Empty;

    [Comment("Raw HTML/text body of the comment")]
    public string Body { get; set; } = string.Empty;

    [Comment("Key of the Jira issue this comment belongs to")]
    public required string IssueKey { get; set; } = string.Empty;

    [Comment("Jira project name on which this comment was made")]
    public required string TogglProjectName { get; set; } = string.Empty;

    [Comment("Display name of the user who last updated the comment")]
    public string UpdatedByDisplayName { get; set; } = string.Empty;

    [Comment("Email of the user who last updated the comment")]
    public string? UpdatedByEmail { get; set; }
    public DateTime? CreatedDate { get; set; }
    public bool HasHtmlBody { get; set; }
    public DateTime? UpdatedDate { get; set; }


    /// <summary>
    /// Chooses the HTML or plain-text pattern by HasHtmlBody. The patterns are anchored with ^ and
    /// do not use Multiline, so there is at most one match. With a match it returns capture group
    /// 1, the text before " (". Without a match, or after any exception such as a null Body, it
    /// returns AuthorDisplayName.
    /// </summary>
    [JsonIgnore]
    public string ActualAuthorName
    {
        get
        {
            try
            {
                var matches = HasHtmlBody ? AuthorNameInParagraphTagsRegex().Matches(Body) : AuthorNameAsPlainTextRegex().Matches(Body);
                if (matches.Count is 1)
                    return matches[0].Groups[1].Value;

                return AuthorDisplayName;
            }
            catch
            {
                return AuthorDisplayName;
            }
        }
    }

    /// <summary>
    /// Works like ActualAuthorName but returns the text inside the parentheses of the header, and
    /// falls back to AuthorEmail.
    /// </summary>
    [JsonIgnore]
    public string ActualAuthorEmail
    {
        get
        {
            try
            {
                var matches = HasHtmlBody ? AuthorEmailInParagraphTagsRegex().Matches(Body) : AuthorEmailAsPlainTextRegex().Matches(Body);
                if (matches.Count is 1)
                    return matches[0].Groups[1].Value;

                return AuthorEmail;
            }
            catch
            {
                return AuthorEmail;
            }
        }
    }

    /// <summary>
    /// Group 0 is the whole header. For plain text, the header is removed together with the
    /// "\r\n\r\n" that must follow it. If the body uses bare "\n" line breaks, nothing matches that
    /// text and Body is returned unchanged. Replace ignores case and removes every occurrence.
    /// </summary>
    [JsonIgnore]
    public string BodyWithoutAuthorName
    {
        get
        {
            try
            {
                var matches = HasHtmlBody ? HasAuthorNameInParagraphTagsRegex().Matches(Body) : HasAuthorNameAsPlainTextRegex().Matches(Body);
                if (matches.Count is 1)
                {
                    var authorNameMessage = matches[0].Groups[0].Value;

                    return Body
                        .Replace(HasHtmlBody ? authorNameMessage : authorNameMessage + "\r\n\r\n",
                            string.Empty,
                            StringComparison.InvariantCultureIgnoreCase);
                }

                return Body;
            }
            catch
            {
                return Body;
            }
        }
    }

    /// <summary>
    /// The .* parts are greedy and Singleline lets them cross line breaks. The match therefore runs
    /// to the last " added this comment using ProMagic:" in the body, not the first.
    /// </summary>
    [GeneratedRegex(@"^(.*) \(.*@.*\) added this comment using ProMagic:", RegexOptions.Singleline | RegexOptions.IgnoreCase)]
    private static partial Regex AuthorNameAsPlainTextRegex();

    [GeneratedRegex(@"^<p>(.*) \(.*@.*\) added this comment using ProMagic:</p>", RegexOptions.Singleline | RegexOptions.IgnoreCase)]
    private static partial Regex AuthorNameInParagraphTagsRegex();

    [GeneratedRegex(@"^.* \((.*@.*)\) added this comment using ProMagic:", RegexOptions.Singleline | RegexOptions.IgnoreCase)]
    private static partial Regex AuthorEmailAsPlainTextRegex();

    [GeneratedRegex(@"^<p>.* \((.*@.*)\) added this comment using ProMagic:</p>", RegexOptions.Singleline | RegexOptions.IgnoreCase)]
    private static partial Regex AuthorEmailInParagraphTagsRegex();

    [GeneratedRegex(@"^.* \(.*@.*\) added this comment using ProMagic:", RegexOptions.Singleline | RegexOptions.IgnoreCase)]
    private static partial Regex HasAuthorNameAsPlainTextRegex();

    [GeneratedRegex(@"^<p>.* \(.*@.*\) added this comment using ProMagic:</p>", RegexOptions.Singleline | RegexOptions.IgnoreCase)]
    private static partial Regex HasAuthorNameInParagraphTagsRegex();

}
