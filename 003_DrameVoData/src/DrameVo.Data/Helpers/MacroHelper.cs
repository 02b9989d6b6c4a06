/*
 * Expands shorthand macros such as "[=:...]" into longhand form and parses a longhand macro into
 * named parameters stored in a ReportJobVariables instance. AsLonghandMacro rewrites only the
 * leading prefix and returns unrecognised text unchanged, and IsValidMacroName accepts
 * letter-and-dot names, the shorthand symbols or one fixed prefix.
 * UpdateReportJobVariablesOrReturnErrorMessage is a single pass over the characters driven by
 * ParseMode. It accumulates the macro type, the current parameter name and its value in
 * StringBuilders, and hands each finished pair to SetParameter, which writes it and clears both
 * builders for the next pair. Malformed input is reported by returning a message, while exceptions
 * come from duplicate parameters (when requested) or the [.:] shorthand.
 */
using DrameVo.Data.Exceptions;
using DrameVo.Data.ReportJobVariables;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DrameVo.Data.Helpers;

/// <summary>
/// Provides helper methods for working with macro strings and shorthand macro notation.
/// </summary>
public static class MacroHelper
{
    /// <summary>
    /// Converts a shorthand macro string to its full longhand macro representation.
    /// Supports various shorthand prefixes for common macro types (assignment, calculation, increment, conditional, etc.).
    /// </summary>
    public static string AsLonghandMacro(this string text)
    {
        ArgumentNullException.ThrowIfNull(text);

        // Each branch keeps the rest of the text including the closing "]". For example,
        // "[:hello]" becomes "[String: value=hello]".
        if (text.StartsWith("[:", StringComparison.Ordinal))
        {
            return "[String: value=" + text[2..];
        }
        else if (text.StartsWith("[=:", StringComparison.Ordinal))
        {
            // For example, "[=:1+2]" becomes "[Calculate: value=1+2]".
            return "[Calculate: value=" + text[3..];
        }
        else if (text.StartsWith("[+:", StringComparison.Ordinal))
        {
            // For example, "[+:counter]" becomes "[Inc: counter]", leaving the step to the Inc
            // macro's default.
            return "[Inc: " + text[3..];
        }
        else if (text.StartsWith("[-:", StringComparison.Ordinal))
        {
            // Decrement reuses Inc with a negated step. Replace touches every "by=" in the text,
            // so "[-:x, by=2]" becomes "[Inc: x, by=-2]".
            if (text.Contains("by=", StringComparison.Ordinal))
            {
                text = text.Replace("by=", "by=-", StringComparison.Ordinal);
                return "[Inc: " + text[3..];
            }
            else
            {
                // Without an explicit step, -1 is prepended, so "[-:x]" becomes "[Inc: by=-1,x]".
                return "[Inc: by=-1," + text[3..];
            }
        }
        else if (text.StartsWith("[?:", StringComparison.Ordinal))
        {
            // For example, "[?:a==b]" becomes "[If: condition=a==b]". The other conditional
            // shorthands below map the same way to ElseIf, Else and EndIf.
            return "[If: condition=" + text[3..];
        }
        else if (text.StartsWith("[!?:", StringComparison.Ordinal))
        {
            return "[ElseIf: condition=" + text[4..];
        }
        else if (text.StartsWith("[!:", StringComparison.Ordinal))
        {
            return "[Else: " + text[3..];
        }
        else if (text.StartsWith("[/?:", StringComparison.Ordinal))
        {
            return "[EndIf: " + text[4..];
        }
        // "Shorthand syntax for safely accessing a field on a variable, usage: [.:jsonVariableName.fieldName,macroStuff]"
        else if (text.StartsWith("[.:", StringComparison.Ordinal))
        {
            // Trim off the "[.:"
            string macroContents = text[3..^1];
            // Find the first dot, splits the contents into variable name and field path
            int idx = macroContents.IndexOf('.', StringComparison.Ordinal);
            // The contents exclude the "[.:" prefix and the final character (expected to be "]"),
            // so "[.:vars.a.b]" gives "vars.a.b" with idx at the first dot.
            if (idx == -1)
            {
                throw new MacroParameterException(".", $"Malformed [.:] jPath shorthand - expected [.:variable.path] but no dot separator was found in '{macroContents.Trim()}'. For general expressions, use the [=:] Calculate shorthand instead.");
            }
            // Only the text before the first dot is the variable, so the field path itself may
            // contain further dots.
            string variableName = macroContents[..idx];
            // Split the field path and macro args
            if (macroContents.Contains(',', StringComparison.Ordinal))
            {
                // The path runs from the first dot to the first comma and everything after that
                // comma is passed through. "[.:v.a.b,format=x]" becomes "[Calculate:
                // value=`jPath(v, 'a.b')`, format=x]".
                string fieldPath = macroContents[(macroContents.IndexOf('.', StringComparison.Ordinal) + 1)..macroContents.IndexOf(',', StringComparison.Ordinal)];
                string macroArgs = macroContents[(macroContents.IndexOf(',', StringComparison.Ordinal) + 1)..];
                return $"[Calculate: value=`jPath({variableName}, '{fieldPath}')`, {macroArgs}]";
            }
            else
            {
                string fieldPath = macroContents[(macroContents.IndexOf('.', StringComparison.Ordinal) + 1)..];
                // For example, "[.:v.a]" becomes "[Calculate: value=`jPath(v, 'a')`]".
                return $"[Calculate: value=`jPath({variableName}, '{fieldPath}')`]";
            }
        }
        else if (text.StartsWith("[f:", StringComparison.Ordinal))
        {
            return "[Function.Call: name=" + text[3..];
        }
        else
        {
            // Text with no recognised prefix, including longhand macros, is returned as is.
            return text;
        }
    }

    /// <summary>
    /// Determines whether the specified text is a valid macro name according to the allowed character set and special cases.
    /// </summary>
    public static bool IsValidMacroName(this string text)
    {
        // Letters and dots only, so digits or underscores fail. An empty string passes because All
        // is vacuously true, and the single symbols match the shorthand prefixes without their
        // colon.
        ArgumentNullException.ThrowIfNull(text);

        // ScienceLogic EM7 macros can include any characters which is super annoying
        return text.StartsWith("ScienceLogicEm7", StringComparison.Ordinal) ||
        (
            text.All(ch => ch is >= 'a' and <= 'z' or >= 'A' and <= 'Z' or '.') ||
            text == "=" ||
            text == "+" ||
            text == "-" ||
            text == "?" ||
            text == "!?" ||
            text == "!" ||
            text == "/?"
        );
    }

    /// <summary>
    /// Parses a macro string and updates the provided report job variables dictionary with parsed parameters.
    /// Returns null on success or an error message on failure.
    /// </summary>
    public static string? UpdateReportJobVariablesOrReturnErrorMessage(ReportJobVariables.ReportJobVariables configDictionary, string configString, bool exceptionWhenParameterAlreadySet = false)
    {
        // Parses a macro string into its parameter components in the form [name] or [name: value] or [name, parametername = value] or [name: value, parametername = value]
        var parseMode = ParseMode.BeforeColon;

        // Three builders hold the macro type, the pending parameter name and the pending value.
        // SetParameter and the <json> branch clear the last two after each write.
        var sbMacroType = new StringBuilder();
        var sbParameterName = new StringBuilder();
        var sbParameterValue = new StringBuilder();

        // Holds the opening quote of the current quoted value. It is set whenever ValueEscaped is
        // entered and is used to pick the closing quote.
        char? escapedQuote = null;

        // Names already written during this call. A repeated name either throws or overwrites the
        // earlier value, depending on exceptionWhenParameterAlreadySet.
        HashSet<string> parameters = [];

        for (int i = 0; i < configString.Length; i++)
        {
            var ch = configString[i];

            switch (parseMode)
            {
                // Every "[" is skipped and all other characters build the macro type until ":",
                // "," or "]". So "[Inc]" sets the type "Inc" and ends without writing any
                // parameters.
                case ParseMode.BeforeColon:
                    switch (ch)
                    {
                        case '[':
                            break;
                        case ':':
                            parseMode = ParseMode.AfterColon;
                            break;
                        case ']':
                            parseMode = ParseMode.Done;
                            break;
                        case ',':
                            parseMode = ParseMode.Parameter;
                            break;
                        default:
                            sbMacroType.Append(ch);
                            break;
                    }
                    break;
                // Whitespace is skipped, and the first significant character decides whether an
                // implicit value, a hidden store or a named parameter follows.
                case ParseMode.AfterColon:
                    switch (ch)
                    {
                        case '\n':
                        case '\r':
                        case ' ':
                        case '\u00a0':
                            break;
                        case ']':
                            parseMode = ParseMode.Done;
                            break;
                        case '"':
                        case '`':
                        case '“':
                        case '”':
                            // A quote directly after the colon is allowed only for shorthand
                            // symbol types or an empty type. It starts an implicit "value"
                            // parameter, so "[=:\"a, b\"]" stores value = "a, b".
                            switch (sbMacroType.ToString())
                            {
                                // These special cases have to be handled as regular parameters
                                case "!?":
                                case "/?":
                                case "!":
                                case "+":
                                case "-":
                                case ".":
                                case "=":
                                case "?":
                                case "":
                                    sbParameterName.Clear();
                                    sbParameterName.Append("value");
                                    parseMode = ParseMode.ValueEscaped;
                                    escapedQuote = ch;
                                    break;
                                default:
                                    return $"Unexpected character in parameter name: '{ch}'";
                            }
                            break;
                        // The name builder is still empty right after the colon, so "[x:=y]"
                        // stores "y" under "storeAsHidden".
                        case '=':
                            if (sbParameterName.Length == 0)
                            {
                                sbParameterName.Append("storeAsHidden");
                            }
                            parseMode = ParseMode.ValueUnknown;
                            break;
                        // Trace for "[String: value=hi]": "v" starts the name here, "alue" is
                        // appended in Parameter mode, "=" moves to ValueUnknown, "hi" is read
                        // unescaped and "]" stores value = "hi".
                        default:
                            parseMode = ParseMode.Parameter;
                            sbParameterName.Clear();
                            sbParameterName.Append(ch);
                            break;
                    }
                    break;
                case ParseMode.Done:
                    // Anything after the closing "]", including trailing spaces, is rejected.
                    return "Unexpected characters after end of macro";
                // Entered after a quoted value or a <json> block closes. Only spaces, a "," for
                // the next parameter or the final "]" may follow.
                case ParseMode.PostProperty:
                    switch (ch)
                    {
                        case ' ':
                        case '\u00a0':
                            break;
                        case ']':
                            parseMode = ParseMode.Done;
                            break;
                        case ',':
                            parseMode = ParseMode.Parameter;
                            break;
                        default:
                            return "Unexpected character at end of escaped value.";
                    }
                    break;
                // Whitespace is dropped even inside a name, so "my name=1" is stored as "myname".
                // A name followed directly by "]" ends the macro without writing anything for it.
                case ParseMode.Parameter:
                    switch (ch)
                    {
                        case '\t':
                        case '\n':
                        case '\r':
                        case ' ':
                        case '\u00a0':
                            break;
                        case '=':
                            if (sbParameterName.Length == 0)
                            {
                                sbParameterName.Append("storeAsHidden");
                            }
                            parseMode = ParseMode.ValueUnknown;
                            break;
                        case ']':
                            parseMode = ParseMode.Done;
                            break;
                        default:
                            sbParameterName.Append(ch);
                            break;
                    }
                    break;

                // Leading whitespace is skipped and the first significant character picks quoted,
                // <json> or unescaped reading. An immediate "," or "]" stores an empty string.
                case ParseMode.ValueUnknown:
                    switch (ch)
                    {
                        case '\n':
                        case '\r':
                        case ' ':
                        case '\u00a0':
                            break;
                        case ']':
                            SetParameter(configDictionary, sbParameterName, sbParameterValue, parameters, exceptionWhenParameterAlreadySet);
                            parseMode = ParseMode.Done;
                            break;
                        case '"':
                        case '`':
                        case '“':
                        case '”':
                            parseMode = ParseMode.ValueEscaped;
                            escapedQuote = ch;
                            break;
                        case '>':
                            // A ">" straight after a bare "=" is skipped, so "[x:=>y]" stores "y"
                            // under "storeAsHidden" just like "[x:=y]".
                            if (sbParameterName.ToString() == "storeAsHidden" && sbParameterValue.Length == 0) break;
                            parseMode = ParseMode.ValueUnescaped;
                            sbParameterValue.Append(ch);
                            break;
                        case '<':
                            if (configString[i..].StartsWith("<json>", StringComparison.Ordinal))
                            {
                                // Fast forward over the '<json>'
                                i += 6;
                                // At this point i indexes the first character after "<json>", and
                                // the search for the closing tag starts there. The raw text in
                                // between is stored verbatim, so it may contain commas, brackets
                                // and quotes.
                                var jsonParameterEndIdx = configString.IndexOf("</json>", i, StringComparison.Ordinal);
                                if (jsonParameterEndIdx == -1) return "Unclosed JSON parameter";
                                // This branch writes directly instead of through SetParameter, so
                                // it repeats the duplicate check and clears both builders itself.
                                if (!parameters.Add(sbParameterName.ToString()) && exceptionWhenParameterAlreadySet)
                                {
                                    throw new MacroParameterException(sbParameterName.ToString(), $"Macro parameter '{sbParameterName}' cannot be set more than once.");
                                }
                                // For example, "[Set: data=<json>{\"a\":1}</json>]" stores {"a":1}
                                // under "data".
                                configDictionary[sbParameterName.ToString()] = configString[i..jsonParameterEndIdx];
                                sbParameterName.Clear();
                                sbParameterValue.Clear();
                                parseMode = ParseMode.PostProperty;
                                // Fast forward to the closing '</json>'
                                i += jsonParameterEndIdx - i + 6; // +6 skips the length of '</json>' - 1 because the closing ] is dealt with in the main loop
                                break;
                            }
                            else
                            {
                                // A "<" that does not begin "<json>" is just the first character
                                // of an unescaped value.
                                parseMode = ParseMode.ValueUnescaped;
                                sbParameterValue.Append(ch);
                            }
                            break;
                        // A comma before any value text stores an empty string for the pending
                        // name.
                        case ',':
                            SetParameter(configDictionary, sbParameterName, sbParameterValue, parameters, exceptionWhenParameterAlreadySet);
                            parseMode = ParseMode.Parameter;
                            break;
                        default:
                            parseMode = ParseMode.ValueUnescaped;
                            sbParameterValue.Append(ch);
                            break;
                    }
                    break;
                // Unquoted values end at the first "," or "]", so they cannot contain either.
                // Trailing spaces are kept, which means "a=1 , b=2" stores "1 " for a.
                case ParseMode.ValueUnescaped:
                    switch (ch)
                    {
                        case ',':
                            SetParameter(configDictionary, sbParameterName, sbParameterValue, parameters, exceptionWhenParameterAlreadySet);
                            parseMode = ParseMode.Parameter;
                            break;
                        case ']':
                            SetParameter(configDictionary, sbParameterName, sbParameterValue, parameters, exceptionWhenParameterAlreadySet);
                            parseMode = ParseMode.Done;
                            break;
                        default:
                            sbParameterValue.Append(ch);
                            break;
                    }
                    break;
                case ParseMode.ValueEscaped:
                    // Both entry points set escapedQuote before switching to this mode, so null
                    // here means the state machine itself is inconsistent.
                    if (escapedQuote == null) throw new InvalidOperationException("Internal error: quote character not set in escaped value mode.");
                    // Typographic quotes pair with each other in either direction, while a
                    // straight quote or backtick must be closed by the same character. There is no
                    // escape for the quote character inside the value.
                    char quote = escapedQuote switch
                    {
                        '“' => '”',
                        '”' => '“',
                        _ => escapedQuote.Value
                    };
                    if (ch == escapedQuote || ch == quote)
                    {
                        SetParameter(configDictionary, sbParameterName, sbParameterValue, parameters, exceptionWhenParameterAlreadySet);
                        parseMode = ParseMode.PostProperty;
                    }
                    else
                        sbParameterValue.Append(ch);
                    break;
                // Every ParseMode member is handled above, so this only triggers if a new member
                // is added without a matching case.
                default:
                    throw new NotSupportedException($"Unexpected parsing mode {parseMode}");
            }
        }

        // Input ending in any state but Done, such as a missing "]" or an unclosed quote, is
        // reported rather than accepted.
        if (parseMode != ParseMode.Done)
        {
            return "Unexpected end of macro.";
        }

        // Null signals success. Parameters written before an error message is returned stay in
        // configDictionary, because nothing is rolled back.
        return null;
    }

    /// <summary>
    /// Adds or sets a macro parameter on the provided report job variables instance.
    /// </summary>
    /// <param name="reportJobVariables">The report job variables dictionary to update.</param>
    /// <param name="parameterNameSb">StringBuilder containing the parameter name.</param>
    /// <param name="valueSb">StringBuilder containing the parameter value.</param>
    /// <param name="parameters">Set of parameter names already set (to detect duplicates).</param>
    /// <param name="exceptionWhenParameterAlreadySet">If true, throws if the parameter was already set.</param>
    private static void SetParameter(ReportJobVariables.ReportJobVariables reportJobVariables, StringBuilder parameterNameSb, StringBuilder valueSb, HashSet<string> parameters, bool exceptionWhenParameterAlreadySet = false)
    {
        var parameterName = parameterNameSb.ToString();
        // Without the flag a repeated name overwrites the earlier value, so the last occurrence
        // wins.
        if (!parameters.Add(parameterName) && exceptionWhenParameterAlreadySet)
        {
            throw new MacroParameterException(parameterName, $"Macro parameter '{parameterNameSb}' cannot be set more than once.");
        }
        reportJobVariables[parameterName] = valueSb.ToString();
        // Clearing both builders here is what lets the parser start the next parameter with an
        // empty name and value.
        parameterNameSb.Clear();
        valueSb.Clear();
    }

    /// <summary>
    /// States for the macro parameter parser state machine.
    /// </summary>
    private enum ParseMode
    {
        BeforeColon,
        AfterColon,
        Parameter,
        ValueUnknown,
        ValueUnescaped,
        ValueEscaped,
        Done,
        PostProperty
    }
}
