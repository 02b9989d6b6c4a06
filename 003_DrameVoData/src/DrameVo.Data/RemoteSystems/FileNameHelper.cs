/*
 * Turns a batch variable into a filename suffix of the form " - text". The input may be plain text
 * or a JSON object, optionally wrapped in <json> tags, whose BatchVariable entry supplies the
 * text. The suffix keeps the text's first 1–25 allowed characters, or uses its hash code.
 */
namespace DrameVo.Data.RemoteSystems;

using System;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public static partial class FileNameHelper
{
    private const string BatchVariableName = "BatchVariable";

    public static string FileNameSuffix(
        string batchVariable,
        bool forceNormalMode)
    {
        // Blank input yields no suffix at all, not even the dash.
        if (string.IsNullOrWhiteSpace(value: batchVariable))
        {
            return string.Empty;
        }

        try
        {
            string batchVariableJson = batchVariable
                .Replace("<json>", string.Empty, StringComparison.OrdinalIgnoreCase)
                .Replace("</json>", string.Empty, StringComparison.OrdinalIgnoreCase);
            // Strict parse: any value that cannot become a string throws into the catch below.
            var dictionary = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(batchVariableJson);
            if (dictionary is null)
            {
                return string.Empty;
            }
            // A JSON object without a non-blank BatchVariable gives no suffix.
            if (dictionary.TryGetValue(BatchVariableName, out string? value)
                && !string.IsNullOrWhiteSpace(value))
            {
                batchVariable = value;
            }
            else
            {
                return string.Empty;
            }
        }
        catch (Exception)
        {
            // Without forceNormalMode, the raw input, tags included, goes to the regex; input
            // starting with "{" or "<" fails to match, so the hash is used.
            if (forceNormalMode)
            {
                try
                {
                    string batchVariableJson = batchVariable
                        .Replace("<json>", string.Empty, StringComparison.OrdinalIgnoreCase)
                        .Replace("</json>", string.Empty, StringComparison.OrdinalIgnoreCase);
                    // Looser retry that accepts nested values. Input that is not JSON keeps the
                    // raw text.
                    JObject obj = JObject.Parse(batchVariableJson);
                    if (obj.TryGetValue(BatchVariableName, out JToken? batchVariableToken)
                        && !string.IsNullOrWhiteSpace(batchVariableToken.ToString()))
                    {
                        batchVariable = batchVariableToken.ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                catch (JsonReaderException)
                {
                }
            }
        }

        // For example, "Sales Q1/2024" keeps "Sales Q1", giving " - Sales Q1".
        Match match = FilenameRegex()
            .Match(input: batchVariable);

        if (!match.Success)
        {
            return $" - {batchVariable.GetHashCode()}";
        }

        return $" - {match.Value}";
    }

    [GeneratedRegex("^([a-zA-Z0-9_\\- ]{1,25})")]
    private static partial Regex FilenameRegex();
}
