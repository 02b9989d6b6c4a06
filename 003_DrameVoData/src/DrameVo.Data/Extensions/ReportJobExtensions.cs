/*
 * Reads the variables JSON stored on a report job back into MacroVariableDetails. It hides
 * internal variables except the batch index, size and variable entries, and can also filter by
 * name or value.
 */
#nullable enable
using System.Data;
using DrameVo.Data.Enums;
using Newtonsoft.Json;
using DrameVo.Data.Extensions;
using System.Text.Json;
using ReportJob = DrameVo.Data.ReportJob;
using MacroVariableDetails = DrameVo.Data.Extensions.MacroVariableDetails;
using MacroVariableRepresentation = DrameVo.Data.Extensions.MacroVariableRepresentation;

namespace DrameVo.Data.Extensions;

public static class ReportJobExtensions
{
    public static IReadOnlyCollection<MacroVariableDetails> GetVariablesList(this ReportJob reportJob, string? filter = null)
    {
        if (reportJob == null || string.IsNullOrEmpty(reportJob.Variables))
        {
            return Array.Empty<MacroVariableDetails>();
        }

        return GetVariablesList(reportJob.Variables, filter);
    }

    public static IReadOnlyCollection<MacroVariableDetails> GetVariablesList(string? variablesString, string? filter = null)
    {
        try
        {
            if (string.IsNullOrEmpty(variablesString))
            {
                return Array.Empty<MacroVariableDetails>();
            }

            // Default System.Text.Json options match the property names written by
            // EncodeVariables, whose options only add indentation.
            var macroVariableRepresentation = System.Text.Json.JsonSerializer.Deserialize<MacroVariableRepresentation>(variablesString);

            if (macroVariableRepresentation == null)
            {
                return Array.Empty<MacroVariableDetails>();
            }

            macroVariableRepresentation.Variables = macroVariableRepresentation.Variables
                .Where(v => !v.IsInternal || (v.IsInternal && (v.VariableName == "BatchIndex" || v.VariableName == "BatchSize" || v.VariableName == "BatchVariable")))
                .ToList();

            // The filter is a case-insensitive substring match on either the variable name or its
            // value.
            if (!string.IsNullOrWhiteSpace(filter))
            {
                macroVariableRepresentation.Variables = macroVariableRepresentation.Variables
                    .Where(variable => variable.VariableName.Contains(filter, StringComparison.OrdinalIgnoreCase) || variable.Value.Contains(filter, StringComparison.OrdinalIgnoreCase))
                    .ToList();
            }

            return macroVariableRepresentation.Variables;
        }
        catch (System.Text.Json.JsonException)
        {
            return Array.Empty<MacroVariableDetails>();
        }
    }
}
