/*
 * Models one ticket: its number, owning project, workflow state and type, people, priority, sprint
 * placement, due date, hour estimates, JSON custom fields and labels, and identifiers used to
 * match an external record. Each foreign key is an int column paired with a nullable navigation
 * property. The constructor creates all six child collections: notes, files, git commits,
 * component links and relationships in both directions. Ordering within a sprint uses
 * TicketSprintId together with TicketSprintIndex.
 */
using System.Text.Json;

namespace DrameVo.Data;

public class Ticket : NamedItem {
	#region Constructors

	/// <summary>
	/// Creates every collection property of the ticket, so a new ticket can take notes, files,
	/// links and commits without null checks.
	/// </summary>
	public Ticket() {
		Notes = new List<TicketNote>();
		Files = new List<TicketFile>();
		SourceRelationships = new List<TicketRelationship>();
		TargetRelationships = new List<TicketRelationship>();
		GitCommits = new List<TicketGitCommit>();
		ComponentAssociations = new List<TicketProjectComponentAssociation>();
	}

	#endregion

	#region Properties (db columns)

	[Comment("Auto-generated unique ticket identifier within the project"), Required, StringLength(50)]
	public string TicketNumber { get; set; } = string.Empty;

	[Comment("Foreign key reference to the Project that contains this ticket"), Required]
	public int TicketProjectId { get; set; }

	[Comment("Foreign key reference to the current workflow state"), Required]
	public int CurrentStateId { get; set; }

	[Comment("Foreign key reference to the workflow type (issue type) that classifies this ticket"), Required]
	public int WorkflowTypeId { get; set; }

	[Comment("Foreign key reference to the Person currently assigned to work on this ticket")]
	public int? AssigneeId { get; set; }

	[Comment("Foreign key reference to the Person who reported or created this ticket")]
	public int? ReporterId { get; set; }

	[Comment("Foreign key reference to the resolution category applied when this ticket is resolved")]
	public int? ResolutionId { get; set; }

	[Comment("Priority classification for ticket handling and escalation"), Required]
	public TicketPriority Priority { get; set; } = TicketPriority.Major;

	[Comment("Foreign key reference to the sprint this ticket is assigned to for agile management")]
	public int? TicketSprintId { get; set; }

	[Comment("Position of this ticket within its sprint for drag-and-drop ordering; null indicates the backlog or an unordered ticket")]
	public int? TicketSprintIndex { get; set; }

	[Comment("Date by which this ticket is due to be completed")]
	public DateTimeOffset? DueDate { get; set; }

	/// <summary>
	/// The range includes both ends: 0 and 12.5 pass, -1 and 100000 fail, and null skips the range
	/// check; the same holds for ActualHours.
	/// </summary>
	[Comment("Estimated number of hours required to complete this ticket"), Range(0, 99999.99)]
	public decimal? EstimatedHours { get; set; }

	[Comment("Actual number of hours spent working on this ticket"), Range(0, 99999.99)]
	public decimal? ActualHours { get; set; }

	[Comment("Custom field values defined by the ticket's workflow, stored as JSONB for flexible field storage")]
	public JsonDocument? CustomFieldValues { get; set; }

	[Comment("Labels/tags applied to this ticket for filtering and categorization, stored as a JSON array")]
	public JsonDocument? Labels { get; set; }

	[Comment("Identifier of the corresponding record in an external system (e.g. Jira's internal issue identifier) used for import/sync tracking"), StringLength(100)]
	public string? ExternalId { get; set; }

	[Comment("Key of the corresponding record in an external system (e.g. a Jira issue key such as 'PROJ-123') used for import/sync tracking"), StringLength(100)]
	public string? ExternalKey { get; set; }

	#endregion

	#region Relationships

	/// <summary>
	/// These navigations are nullable, so they are null unless loaded even when the matching ID
	/// column is set.
	/// </summary>
	public virtual TicketProject? Project { get; set; }
	public virtual TicketWorkflowState? CurrentState { get; set; }
	public virtual TicketWorkflowType? WorkflowType { get; set; }
	public virtual Person? Assignee { get; set; }
	public virtual Person? Reporter { get; set; }
	public virtual TicketWorkflowResolution? Resolution { get; set; }
	public virtual TicketSprint? Sprint { get; set; }
	public virtual ICollection<TicketNote> Notes { get; set; }
	public virtual ICollection<TicketFile> Files { get; set; }
	/// <summary>
	/// Two collections of the same link type, one for each end of a TicketRelationship, so links in
	/// both directions must be read to see every connection of a ticket.
	/// </summary>
	public virtual ICollection<TicketRelationship> SourceRelationships { get; set; }
	public virtual ICollection<TicketRelationship> TargetRelationships { get; set; }
	public virtual ICollection<TicketGitCommit> GitCommits { get; set; }
	public virtual ICollection<TicketProjectComponentAssociation> ComponentAssociations { get; set; }

	#endregion
}
