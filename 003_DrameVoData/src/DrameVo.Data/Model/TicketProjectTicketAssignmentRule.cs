/*
 * Holds one named rule that assigns tickets in a project to a Person when its JSON conditions
 * match. Rules are ordered by Priority.
 */
using System.Text.Json;

namespace DrameVo.Data;

public class TicketProjectTicketAssignmentRule : NamedItem {
	#region Constructors

	public TicketProjectTicketAssignmentRule() { }

	#endregion

	#region Properties (db columns)

	[Comment("Foreign key reference to the TicketProject that this assignment rule belongs to"), Required]
	public int TicketProjectId { get; set; }

	[Comment("JSON configuration defining the criteria and conditions that trigger automatic assignment")]
	public JsonDocument? RuleConditions { get; set; }

	[Comment("Foreign key reference to the Person automatically assigned to tickets when this rule's conditions match"), Required]
	public int AssigneeId { get; set; }

	[Comment("Evaluation order of this rule relative to other assignment rules; lower numbers are evaluated first")]
	public int Priority { get; set; }

	#endregion

	#region Relationships

	public virtual TicketProject? TicketProject { get; set; }
	public virtual Person? Assignee { get; set; }

	#endregion
}
