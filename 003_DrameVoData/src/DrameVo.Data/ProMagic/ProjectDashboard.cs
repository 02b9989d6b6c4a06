/*
 * Records which dashboard on the Jira server, identified by its numeric ID, the users of one
 * tenant may view. TenantId is the foreign key behind the Tenant navigation property.
 */
using System.ComponentModel.DataAnnotations;
using DrameVo.Data.Enums.ProMagic;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// A Jira dashboard viewable within ProMagic.
/// </summary>
public class ProjectDashboard : NamedItem
{
    [Comment("Foreign key reference to the Tenant whose users may view this Jira dashboard")]
    [Display(Name = "Tenant", Description = "The tenant whose users may view this dashboard.")]
    public int TenantId { get; set; }

    [Comment("The ID of the dashboard on the Jira server (from the dashboard URL's selectPageId parameter)")]
    [Display(Name = "Jira Dashboard ID", Description = "The ID of the dashboard on the Jira server, e.g. 13521.")]
    public int JiraDashboardId { get; set; }

    /// <summary>
    /// Navigation property for TenantId. It is filled when the related tenant is loaded.
    /// </summary>
    public virtual Tenant Tenant { get; set; }
}
