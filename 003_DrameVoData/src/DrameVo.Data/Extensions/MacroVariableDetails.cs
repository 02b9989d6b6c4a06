namespace DrameVo.Data.Extensions;

/// <summary>
/// One variable of a report job, as stored in its variables JSON.
/// </summary>
public class MacroVariableDetails
{
    public string VariableName { get; set; } = string.Empty;

    public string Type { get; set; } = string.Empty;

    public string Value { get; set; } = string.Empty;

    public int OriginalLength { get; set; }

    public bool IsTruncated { get; set; }

    public bool IsInternal { get; set; }
}
