namespace DrameVo.Api.Shared.NCalc;

/// <summary>
/// Result travels as a string for any type; ResultType names the type to parse it back into.
/// </summary>
public class NCalcEvaluateResponse
{
    /// <summary>
    /// The evaluation result in invariant culture format. Null when IsError is true.
    /// </summary>
    public string? Result { get; set; }

    /// <summary>
    /// The .NET type name of the result (e.g. "System.Int32", "System.Decimal").
    /// </summary>
    public string? ResultType { get; set; }

    /// <summary>
    /// True if evaluation failed. Error contains the message. Result is null.
    /// </summary>
    public bool IsError { get; set; }

    /// <summary>
    /// Error message, only populated when IsError is true.
    /// </summary>
    public string? Error { get; set; }
}
