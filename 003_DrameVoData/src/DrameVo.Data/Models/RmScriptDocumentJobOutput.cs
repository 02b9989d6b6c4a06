namespace DrameVo.Data;

/// <summary>
/// Represents the output of an RM Script Document Job, containing the report job identifier and a dictionary of variables generated during execution
/// This is used to capture the results of RM Script Document Jobs for tracking and potential downstream processing
/// </summary>
/// <param name="ReportJobId">
/// The unique identifier of the report job associated with this output.
/// </param>
/// <param name="VariableDictionary">
/// A dictionary containing key-value pairs of variables generated during the execution of the report job.
/// </param>
public record RmScriptDocumentJobOutput(int ReportJobId, Dictionary<string, object> VariableDictionary);
