/*
 * Checks MacroHelper: parsing macro text into ReportJobVariables, expanding shorthand macros into
 * longhand, and validating macro names. ReportJobVariables keeps UnusedKeys, the stored parameters
 * not yet read; reading a key through the indexer removes it from that list.
 */
using DrameVo.Data.Exceptions;
using DrameVo.Data.Helpers;
using ReportJobVariables = DrameVo.Data.ReportJobVariables.ReportJobVariables;

namespace DrameVo.Tests.Data;

public class MacroHelperTests
{
    [Fact]
    public void UpdateReportJobVariables_StoresEachParameterAsAnUnusedKeyAndReturnsNoErrorMessage()
    {
        var variables = new ReportJobVariables();

        // A null return means success; a failure would return its message instead.
        Assert.Null(MacroHelper.UpdateReportJobVariablesOrReturnErrorMessage(variables, "[String: value=hi, storeAs=x]"));

        // Both parameters are stored, under their own names and in the order written.
        Assert.Equal(["value", "storeAs"], variables.UnusedKeys);
        Assert.Equal(("hi", "x"), (variables["value"], variables["storeAs"]));
        // The two indexer reads above are what empty UnusedKeys.
        Assert.Empty(variables.UnusedKeys);
    }

    [Fact]
    public void UpdateReportJobVariables_PlainMacroWithoutAColon_ReadsItsParameters()
    {
        var variables = new ReportJobVariables();

        // A bare macro name with no colon and no parameters parses without error.
        Assert.Null(MacroHelper.UpdateReportJobVariablesOrReturnErrorMessage(new ReportJobVariables(), "[Today]"));
        Assert.Null(MacroHelper.UpdateReportJobVariablesOrReturnErrorMessage(variables, "[Today, storeAs=x]"));
        Assert.Equal("x", variables["storeAs"]);
    }

    [Fact]
    public void UpdateReportJobVariables_WithABadParameter_ReturnsTheErrorMessage()
    {
        // A closing quote followed by x is a parse error, which comes back as the returned
        // message, not as an exception.
        Assert.Equal("Unexpected character at end of escaped value.",
            MacroHelper.UpdateReportJobVariablesOrReturnErrorMessage(new ReportJobVariables(), "[String: value=\"hi\"x]"));
    }

    [Fact]
    public void AsLonghandMacro_WritesTheShorthandOutInFull()
    {
        // The "-" shorthand becomes Inc with its amount negated: by=2 turns into by=-2.
        Assert.Equal("[Inc: counter, by=-2]", "[-:counter, by=2]".AsLonghandMacro());
        // The "." shorthand splits data.a.b into the variable data and the path a.b inside a jPath
        // calculation. With no path after the variable, it throws MacroParameterException.
        Assert.Equal("[Calculate: value=`jPath(data, 'a.b')`, storeAs=x]", "[.:data.a.b,storeAs=x]".AsLonghandMacro());
        Assert.Throws<MacroParameterException>(() => "[.:data]".AsLonghandMacro());
    }

    [Fact]
    public void IsValidMacroName_TakesLettersAndDotsAndTheShorthandSymbols()
    {
        Assert.True("Function.Call".IsValidMacroName());
        Assert.True("!?".IsValidMacroName());
        Assert.True("ScienceLogicEm7 Device 1".IsValidMacroName());
        // Digits make a name invalid, while spaces and dots are allowed, and "*" is not one of the
        // shorthand symbols.
        Assert.False("String2".IsValidMacroName());
        Assert.False("*".IsValidMacroName());
    }
}
