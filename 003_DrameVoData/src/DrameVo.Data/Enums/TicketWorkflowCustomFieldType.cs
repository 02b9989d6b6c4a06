namespace DrameVo.Data;

/// <summary>
/// The data type of a ticket workflow custom field.
/// </summary>
public enum TicketWorkflowCustomFieldType
{
    Text,
    Number,
    Date
}
