namespace DrameVo.Data.Extensions;

/// <summary>
/// The variables of a report job, as stored in its variables JSON.
/// </summary>
public class MacroVariableRepresentation
{
    public List<MacroVariableDetails> Variables { get; set; } = [];
}
