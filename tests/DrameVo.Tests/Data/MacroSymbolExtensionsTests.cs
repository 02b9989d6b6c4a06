/*
 * Checks GetMacroSymbol, which reads the MacroSymbol from the macro mapping attribute on a
 * ReportMacroType member. A member without a mapping gives Unknown, and the string overload throws
 * on an empty type name.
 */
using DrameVo.Data;
using DrameVo.Data.Extensions;

namespace DrameVo.Tests.Data;

public class MacroSymbolExtensionsTests
{
    [Fact]
    public void GetMacroSymbol_ReadsTheMacroMappingTypeOfTheMember()
    {
        // Both members carry a macro mapping, and each gives the symbol set in it.
        Assert.Equal(MacroSymbol.Graph, ReportMacroType.LogicMonitor_Graph.GetMacroSymbol());
        Assert.Equal(MacroSymbol.Clock, ReportMacroType.DateRange.GetMacroSymbol());
    }

    [Fact]
    public void GetMacroSymbol_MemberWithoutMacroMapping_IsUnknown()
    {
        Assert.Equal(MacroSymbol.Unknown, ReportMacroType.Unknown.GetMacroSymbol());
    }

    [Fact]
    public void GetMacroSymbol_EmptyTypeName_Throws()
    {
        // The string overload rejects an empty name with ArgumentException instead of returning
        // Unknown.
        Assert.Throws<ArgumentException>(() => MacroSymbolExtensions.GetMacroSymbol(string.Empty));
    }
}
