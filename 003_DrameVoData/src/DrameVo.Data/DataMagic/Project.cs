/*
 * Holds a time-tracked project as data for display: its dates, hours assigned, consumed and
 * remaining, whether it recurs, and the tenant name as text.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace DrameVo.Data;

public class Project : IdentifiedItem
{
	[Display(Name = "End Date")]	
	public DateTimeOffset? EndDate { get; set; }

	public long TogglId { get; set; }

	[Display(Name = "Hours Assigned")] 
	public int? HoursAssigned { get; set; }

	[Display(Name = "Hours Consumed")]
	public double HoursConsumed { get; set; }

	[Display(Name = "Active")]
	public bool IsActive { get; set; } = true;

	[Display(Name = "Name")]
	public string Name { get; set; } = string.Empty;

	[Display(Name = "Recurring")]
	public bool IsRecurring { get; set; }

	[Display(Name = "Recurring Hours")]
	public double RecurringHours { get; set; }

	[Display(Name = "Recurring Type")] 
	public string RecurringType { get; set; } = string.Empty;

	[Display(Name = "Remaining Hours")] 
	public double? RemainingHours { get; set; }

	[Display(Name = "Remaining Hours %")] 
	public double? RemainingHoursPercent { get; set; }

	[Display(Name = "Start Date")]	
	public DateTimeOffset? StartDate { get; set; }

	[Display(Name = "Tenant")] 
	public string TenantName { get; set; } = string.Empty;

	/// <summary>
	/// Computed from Name on each read, for example "Alpha Beta" becomes "Alpha_Beta". JsonIgnore
	/// keeps it out of serialized output, so it is never stored separately from Name.
	/// </summary>
	[JsonIgnore]
	public string JiraProjectName => Name.Replace(" ", "_");

	[Display(Name = "Created")]
	public DateTimeOffset Created { get; set; }

	[Display(Name = "Updated")]
	public DateTimeOffset? Updated { get; set; }
}
