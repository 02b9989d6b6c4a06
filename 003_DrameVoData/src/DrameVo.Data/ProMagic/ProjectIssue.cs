/*
 * Carries one issue's fields, mostly as strings and dates, for display and editing; validation
 * attributes make Description and Summary required. Three helpers turn those strings into typed
 * values. Issue type and priority are parsed into enums after spaces and hyphens are removed.
 * Due-date status compares DueDate with the current UTC date, using a window of
 * NearlyDueDayThreshold days. Comments holds the issue's comment records.
 */
using System.ComponentModel.DataAnnotations;
using DrameVo.Data.Enums.ProMagic;

namespace DrameVo.Data;

public class ProjectIssue : IdentifiedItem
{
    /// <summary>
    /// Width, in days, of the NearlyDue window after today that GetDueDateStatus uses.
    /// </summary>
    public const int NearlyDueDayThreshold = 7;

    [Display(Name = "Assignee")]
    public string AssigneeDisplayName { get; set; } = string.Empty;

    [Display(Name = "Assignee Email")]
    public string AssigneeEmail { get; set; } = string.Empty;
    
    [Display(Name = "Comments")]
    public List<ProjectIssueComment> Comments { get; set; } = [];
    
    [Display(Name = "Created")]
    public DateTime? Created { get; set; }
    
    [Display(Name = "Description")]
    [MinLength(1)]
    [Required(ErrorMessage = "Description is required")]
    public string Description { get; set; } = string.Empty;
    
    [Display(Name = "Due Date")]
    public DateTime? DueDate { get; set; }
    
    [Display(Name = "Fix Version")]
    public string FixVersion { get; set; } = string.Empty;
    
    [Display(Name = "Issue")]
    public string IssueKey { get; set; } = string.Empty;
    
    [Display(Name = "Type")]
    public string IssueType { get; set; } = string.Empty;

    [Display(Name = "Priority")]
    public string Priority { get; set; } = string.Empty;

    [Display(Name = "Project Key")]
    public string ProjectKey { get; set; } = string.Empty;
    
    [Display(Name = "Release Notes")]
    public string ReleaseNotes { get; set; } = string.Empty;
    
    public string? RenderedDescriptionHtml { get; set; }
    
    [Display(Name = "Reporter")]
    public string ReporterDisplayName { get; set; } = string.Empty;

    [Display(Name = "Reporter Email")]
    public string ReporterEmail { get; set; } = string.Empty;

    [Display(Name = "Resolution")]
    public string Resolution { get; set; } = string.Empty;

    [Display(Name = "Status")]
    public string Status { get; set; } = string.Empty;

    [Display(Name = "Summary")]
    [MinLength(1)]
    [Required(ErrorMessage = "Summary is required")]
    public string Summary { get; set; } = string.Empty;

    [Display(Name = "Project(s)")]
    public string TogglProjectName { get; set; } = string.Empty;

    public List<string> MultiTogglProjectNames { get; set; } = [];

    [Display(Name = "Updated")]
    public DateTime? Updated { get; set; }

    /// <summary>
    /// The project name with spaces replaced by underscores, as used in Jira.
    /// </summary>
    public string GetJiraProjectName() => TogglProjectName.Replace(" ", "_");
	/// <summary>
	/// Strips spaces and hyphens and then parses ignoring case, so "Sub-task" is tried as
	/// "Subtask". Any text that matches no member gives Unknown, so this method never throws.
	/// </summary>
	public ProjectIssueType GetProjectIssueType()
    {
        return Enum.TryParse(
                   IssueType.Replace(" ", string.Empty).Replace("-", string.Empty),
                   true,
                   out ProjectIssueType issueType)
            ? issueType
            : ProjectIssueType.Unknown;
    }

    /// <summary>
    /// Normalises the text the same way as GetProjectIssueType. Unlike that method, it throws
    /// InvalidOperationException when no member matches, including when Priority is empty.
    /// </summary>
    public ProjectIssuePriority GetProjectIssuePriority()
    {
        return Enum.TryParse<ProjectIssuePriority>(
                   Priority.Replace(" ", string.Empty).Replace("-", string.Empty),
                   true,
                   out ProjectIssuePriority priority)
            ? priority
            : throw new InvalidOperationException($"Unknown ProjectIssuePriority '{Priority}'");
    }

    /// <summary>
    /// Return whether an issue is overdue, nearing its due date, or on track.
    ///
    /// The Dashboard needs some way to bring attention to issues that need attention.  This is a 
    /// way to detect whether issues are overdue or nearing their due date.
    /// </summary>
    public ProjectIssueDueDateStatus GetDueDateStatus()
    {
        // Only issues whose Resolution is exactly "Unresolved" are rated; the comparison is
        // ordinal and case-sensitive. Any other resolution, or a missing due date, gives None.
        if (!DueDate.HasValue || Resolution != "Unresolved")
            return ProjectIssueDueDateStatus.None;

        // Compares whole days only: the time of day is dropped from both today and the due date.
        // With today as day 10, the radar date is day 17. A due date on day 9 is Overdue, on day
        // 10 through 17 it is NearlyDue, and on day 18 or later it is OnTrack.
        var today = DateTime.UtcNow.Date;
        var radarDate = today.AddDays(NearlyDueDayThreshold);
        var dueDate = DueDate.Value.Date;

        if (dueDate < today)
            return ProjectIssueDueDateStatus.Overdue;

        if (dueDate <= radarDate)
            return ProjectIssueDueDateStatus.NearlyDue;

        return ProjectIssueDueDateStatus.OnTrack;
    }

}
