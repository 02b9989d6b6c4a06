/*
 * Defines a ticket workflow: issue types, states, resolutions, transitions and relationship types,
 * plus the projects that use it. A null TenantId marks a shared, system-wide workflow; a set one
 * ties it to a single tenant.
 */
namespace DrameVo.Data;
public class TicketWorkflow : NamedItem {
	#region Constructors

	/// <summary>
	/// Creates all six collections so a new workflow can be filled with states, transitions and the
	/// rest before saving.
	/// </summary>
	public TicketWorkflow() {
		TicketWorkflowIssueTypes = new List<TicketWorkflowType>();
		WorkflowStates = new List<TicketWorkflowState>();
		WorkflowResolutions = new List<TicketWorkflowResolution>();
		WorkflowTransitions = new List<TicketWorkflowTransition>();
		WorkflowRelationshipTypes = new List<TicketWorkflowRelationshipType>();
		Projects = new List<TicketProject>();
	}

	#endregion

	#region Properties (db columns)

	[Comment("Identifier of the Tenant that owns this workflow configuration; enables tenant-specific workflows with shared system defaults. Null indicates a shared, system-wide workflow available to all tenants")]
	public int? TenantId { get; set; }
	[Comment("Indicates whether this workflow configuration is active and available for use in ticket processing")]
	public bool IsActive { get; set; } = true;
	#endregion

	#region Relationships
	/// <summary>
	/// Not virtual and not nullable in type, unlike the other navigations; it stays null for a
	/// shared workflow, since TenantId is null then.
	/// </summary>
	public Tenant Tenant { get; set; }
	/// <summary>
	/// Holds TicketWorkflowType rows, the same type that Ticket.WorkflowTypeId points to.
	/// </summary>
	public virtual ICollection<TicketWorkflowType> TicketWorkflowIssueTypes { get; set; }
	public virtual ICollection<TicketWorkflowState> WorkflowStates { get; set; }
	public virtual ICollection<TicketWorkflowResolution> WorkflowResolutions { get; set; }
	public virtual ICollection<TicketWorkflowTransition> WorkflowTransitions { get; set; }
	public virtual ICollection<TicketWorkflowRelationshipType> WorkflowRelationshipTypes { get; set; }
	public virtual ICollection<TicketProject> Projects { get; set; }
	#endregion
}
