namespace DrameVo.Data;

/// <summary>
/// Whether a transition screen field is a standard ticket field or a custom field.
/// </summary>
public enum TicketWorkflowStateTransitionFieldType
{
    Standard,
    Custom
}
