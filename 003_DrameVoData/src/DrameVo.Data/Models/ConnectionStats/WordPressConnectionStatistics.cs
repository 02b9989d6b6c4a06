namespace DrameVo.Data.Models.ConnectionStats;

/// <summary>
/// Represents a snapshot of metrics collected from a WordPress connection.
/// </summary>
public class WordPressConnectionStatistics : ConnectionStatisticsBase
{
    /// <summary>
    /// Gets or sets the WordPress site URL.
    /// </summary>
    public string SiteUrl { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the WordPress site title.
    /// </summary>
    public string? SiteTitle { get; set; }

    /// <summary>
    /// Gets or sets the WordPress site tagline/description.
    /// </summary>
    public string? SiteTagline { get; set; }

    /// <summary>
    /// Gets or sets the total number of posts.
    /// </summary>
    public int PostCount { get; set; }

    /// <summary>
    /// Gets or sets the total number of pages.
    /// </summary>
    public int PageCount { get; set; }

    /// <summary>
    /// Gets or sets the total number of users.
    /// </summary>
    public int UserCount { get; set; }

    /// <summary>
    /// Gets or sets the total number of comments.
    /// </summary>
    public int CommentCount { get; set; }

    /// <summary>
    /// Gets or sets the total number of media files.
    /// </summary>
    public int MediaCount { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="WordPressConnectionStatistics"/> class.
    /// </summary>
    public WordPressConnectionStatistics()
    {
        // The type tag is fixed here, as in the other snapshot classes, so callers need not set
        // it.
        StatisticsType = Enums.ConnectionStatisticsType.WordPress;
        // Defaults to the current UTC time. An initialiser value for CollectedDateTimeUtc replaces
        // it, because initialisers run after the constructor.
        CollectedDateTimeUtc = DateTime.UtcNow;
    }
}
