/*
 * Groups tickets under one tenant and one workflow, with a short key, an active flag, optional Git
 * and sync connections, and a default assignee. It also owns the project's components, categories,
 * environments, assignment rules, notification rules and sprints.
 */
namespace DrameVo.Data;
public class TicketProject : NamedItem {
	#region Constructors

	/// <summary>
	/// Creates all seven child collections so a new project can take tickets, sprints and
	/// configuration rows straight away.
	/// </summary>
	public TicketProject() {
		Tickets = new List<Ticket>();
		Components = new List<TicketProjectComponent>();
		Categories = new List<TicketProjectTicketCategory>();
		Environments = new List<TicketProjectEnvironment>();
		AssignmentRules = new List<TicketProjectTicketAssignmentRule>();
		NotificationRules = new List<TicketProjectNotificationRule>();
		Sprints = new List<TicketSprint>();
	}

	#endregion

	#region Properties (db columns)

	[Comment("Foreign key reference to the Tenant that owns this project; anchors tenant isolation for the whole ticket graph"), Required]
	public int TenantId { get; set; }

	[Comment("Short unique project prefix used when generating ticket numbers (e.g. 'SALES', 'DEV')"), Required, StringLength(20)]
	public string ProjectKey { get; set; } = string.Empty;

	[Comment("Foreign key reference to the TicketWorkflow that governs this project's states and transitions"), Required]
	public int WorkflowId { get; set; }

	[Comment("Indicates whether this project is active and currently accepting new tickets")]
	public bool IsActive { get; set; } = true;

	[Comment("Optional foreign key reference to the Connection used for source control integration with this project")]
	public int? GitConnectionId { get; set; }

	[Comment("Optional foreign key reference to the Connection (e.g. a Jira connection) that the JiraSync engine uses to keep this project synchronised with an external system")]
	public int? SyncConnectionId { get; set; }

	[Comment("Foreign key reference to the Person automatically assigned to new tickets created in this project")]
	public int? DefaultAssigneeId { get; set; }

	#endregion

	#region Relationships

	/// <summary>
	/// Nullable navigations, null unless loaded even when the matching ID is set.
	/// </summary>
	public virtual Tenant? Tenant { get; set; }
	public virtual TicketWorkflow? Workflow { get; set; }
	public virtual Connection? GitConnection { get; set; }
	public virtual Connection? SyncConnection { get; set; }
	public virtual Person? DefaultAssignee { get; set; }
	public virtual ICollection<Ticket> Tickets { get; set; }
	public virtual ICollection<TicketProjectComponent> Components { get; set; }
	public virtual ICollection<TicketProjectTicketCategory> Categories { get; set; }
	public virtual ICollection<TicketProjectEnvironment> Environments { get; set; }
	public virtual ICollection<TicketProjectTicketAssignmentRule> AssignmentRules { get; set; }
	public virtual ICollection<TicketProjectNotificationRule> NotificationRules { get; set; }
	public virtual ICollection<TicketSprint> Sprints { get; set; }

	#endregion
}
