/*
 * Holds one Blogger post as an Entity Framework Core entity, with the post's Blogger fields and a
 * local timestamp for the last sync check. Text fields default to an empty string, so a new
 * instance holds no nulls in them. CustomMetaData, TitleLink and the two Blogger dates stay
 * nullable. EF Core writes each Comment attribute text into the schema as a column comment, so
 * editing one changes the generated migration.
 */
using System;
using DrameVo.Data.Attributes;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// The class carries the DisableAuditing attribute from DrameVo.Data.Attributes; what that
    /// changes is up to the code that reads the attribute.
    /// </summary>
    [DisableAuditing]
    public class BloggerPost : IdentifiedItem
    {
        [Comment("The unique identifier of the post assigned by the Blogger API")]
        public string PostId { get; set; } = string.Empty;

        [Comment("The display name of the author of the Blogger post")]
        public string Author { get; set; } = string.Empty;

        /// <summary>
        /// Both Blogger dates are nullable, so a post can be stored even when the API supplied no
        /// timestamp.
        /// </summary>
        [Comment("The date and time when the post was originally published on Blogger")]
        public DateTime? BloggerPublished { get; set; }

        [Comment("The date and time when the post was last updated on Blogger")]
        public DateTime? BloggerUpdated { get; set; }

        [Comment("The main HTML content/body of the Blogger post")]
        public string Content { get; set; } = string.Empty;

        [Comment("Any custom metadata associated with the post, stored as a serialized value")]
        public string? CustomMetaData { get; set; }

        [Comment("The ETag value returned by the Blogger API, used for optimistic concurrency and caching")]
        public string Etag { get; set; } = string.Empty;

        [Comment("The Blogger API resource kind/type (e.g. 'blogger#post')")]
        public string Kind { get; set; } = string.Empty;

        [Comment("Comma-separated labels/tags associated with the post")]
        public string Labels { get; set; } = string.Empty;

        [Comment("The publication status of the post (e.g. 'LIVE', 'DRAFT')")]
        public string Status { get; set; } = string.Empty;

        [Comment("Reader comments associated with the post, if any")]
        public string ReaderComments { get; set; } = string.Empty;

        [Comment("The Blogger API self-referencing link for this post resource")]
        public string SelfLink { get; set; } = string.Empty;

        [Comment("The title of the Blogger post")]
        public string Title { get; set; } = string.Empty;

        [Comment("The link to the post's title/permalink, if available")]
        public string? TitleLink { get; set; }

        [Comment("The public URL of the published Blogger post")]
        public string Url { get; set; } = string.Empty;

        /// <summary>
        /// This is not nullable, so an instance that is never assigned keeps default(DateTime),
        /// 0001-01-01, rather than null.
        /// </summary>
        [Comment("The UTC date and time when this post was last checked/synchronized against Blogger")]
        public DateTime LastCheckedDateTimeUtc { get; set; }
    }
}
