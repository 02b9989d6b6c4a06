using System.ComponentModel.DataAnnotations;

namespace DrameVo.Api.Shared.NCalc;

/// <summary>
/// Expression must be non-empty; Variables and Options start empty, so omitting them is allowed.
/// </summary>
public class NCalcEvaluateRequest
{
    /// <summary>
    /// The NCalc expression to evaluate.
    /// </summary>
    [Required]
    public string Expression { get; set; } = string.Empty;

    /// <summary>
    /// Optional variables accessible to the expression as [varName].
    /// </summary>
    public List<NCalcVariable> Variables { get; set; } = [];

    /// <summary>
    /// Optional option flags, by name.
    /// </summary>
    public List<string> Options { get; set; } = [];
}
