/*
 * Checks the AsRmScript string extension. It drops comment lines and trailing comments, removes
 * whitespace after macro colons and commas, and joins the remaining script lines. It reads In/Out
 * guard conditions only from the comment lines above the first script line, and it throws on a
 * null source.
 */
using DrameVo.Data;
using DrameVo.Data.Extensions;

namespace DrameVo.Tests.Data;

public class RmScriptExtensionsTests
{
    [Fact]
    public void AsRmScript_CompactsMacrosAndReadsTheLeadingGuardConditions()
    {
        // Two guard comment lines, then a macro, a plain comment line and an expression.
        var script = "// In: [=:a] > 1\n// Out: [=:b] < 2\n[Macro: param=value, other=`x`]\n// comment\n[=:1+2]";

        var result = script.AsRmScript(out var guardConditions);

        // The line break between the macro and the expression is gone, and so are the spaces after
        // ':' and ','. The backticked value is kept as written.
        Assert.Equal("[Macro:param=value,other=`x`][=:1+2]", result);
        Assert.Collection(guardConditions,
            condition => Assert.Equal((GuardConditionType.Input, "[=:a] > 1"), (condition.Type, condition.Condition)),
            condition => Assert.Equal((GuardConditionType.Output, "[=:b] < 2"), (condition.Type, condition.Condition)));
    }

    [Fact]
    public void AsRmScript_JsonValueAndCommaOnTheNextLine_EndTheValue()
    {
        // The trailing comment after the closing bracket is dropped. The json-tagged value stays
        // intact.
        Assert.Equal("[Macro:a=<json>{}</json>]", "[Macro: a=<json>{}</json>] // note".AsRmScript(out _));
        // A '//' inside a quoted value is not treated as a comment. A comma that opens the next
        // line still separates the parameters.
        Assert.Equal("[Macro:a=1,b=\"x//y\"]", "[Macro: a=1\n  , b=\"x//y\"]".AsRmScript(out _));
    }

    [Fact]
    public void AsRmScript_GuardConditionAfterTheFirstScriptLine_IsNotRead()
    {
        "[=:1]\n// In: [=:a] > 1\n".AsRmScript(out var guardConditions);

        Assert.Empty(guardConditions);
    }

    [Fact]
    public void AsRmScript_NullSource_Throws()
    {
        Assert.Throws<ArgumentNullException>(() => ((string)null!).AsRmScript(out _));
    }
}
