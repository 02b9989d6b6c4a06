using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace DrameVo.Api.Shared.NCalc;

/// <summary>
/// Without the converter, System.Text.Json would fill an object property with a JsonElement, not
/// the listed types.
/// </summary>
public class NCalcVariable
{
    /// <summary>
    /// Variable name without brackets. Accessible in the expression as [Name].
    /// </summary>
    [Required]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Variable value. Can be a string, number, boolean, array (List&lt;object?&gt;), dictionary
    /// (Dictionary&lt;string, object?&gt;), or null.
    /// </summary>
    [JsonConverter(typeof(NCalcVariableValueConverter))]
    public object? Value { get; set; }
}
