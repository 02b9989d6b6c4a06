namespace DrameVo.Data;

/// <summary>
/// The kind of workflow diagram element that a symbol represents.
/// </summary>
public enum TicketWorkflowSymbolType
{
    State,
    WorkflowType
}
