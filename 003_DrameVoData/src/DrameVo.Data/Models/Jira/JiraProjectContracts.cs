namespace DrameVo.Data.Models.Jira;

public class ProjectDashboardPreview
{
    public string Name { get; set; } = string.Empty;

    public int JiraDashboardId { get; set; }

    /// <summary>
    /// Starts empty. Each section's position comes from its Column and Order, not from its index in
    /// this list.
    /// </summary>
    public List<ProjectDashboardSection> Sections { get; set; } = [];

    public int SkippedGadgetCount { get; set; }
}

public class ProjectDashboardSection
{
    /// <summary>
    /// Filter ids are text here, whereas JiraDashboardId is an int.
    /// </summary>
    public string FilterId { get; set; } = string.Empty;

    public string Title { get; set; } = string.Empty;

    public string Jql { get; set; } = string.Empty;

    public List<string> ColumnNames { get; set; } = [];

    public int PageSize { get; set; }

    public string? Color { get; set; }

    public string? SortBy { get; set; }

    /// <summary>
    /// Zero-based column index from Jira's gadget position data.
    /// </summary>
    public int Column { get; set; }

    /// <summary>
    /// Zero-based vertical order within the column.
    /// </summary>
    public int Order { get; set; }

    /// <summary>
    /// Total item count returned by the Jira search result.
    /// </summary>
    public int TotalItems { get; set; }
}

public class ProjectVersionInfo
{
    public string Name { get; set; } = string.Empty;

    public bool Released { get; set; }
}
