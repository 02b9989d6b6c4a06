/*
 * Stores one worked example from a macro's help as an Entity Framework Core entity, linked to its
 * MacroSpec through MacroSpecId.
 */
using DrameVo.Data.Attributes;
using DrameVo.Data.Enums;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data.MacroSpecs;

[DisableAuditing]
public class MacroSpecExample : IdentifiedItem
{
    /// <summary>
    /// The null! initializer only silences nullable analysis. The reference holds a value only
    /// after the caller assigns it or it is loaded.
    /// </summary>
    public virtual MacroSpec MacroSpec { get; set; } = null!;

    [Comment("Foreign key reference to the MacroSpec (macro) that this worked example documents")]
    public int MacroSpecId { get; set; }

    [Comment("HTML explaining what the example demonstrates, shown alongside the example in the macro help")]
    public string? ExplanatoryHtml { get; set; }

    [Comment("The macro syntax/code shown as the worked example in the macro help")]
    public string? ExampleText { get; set; }
    
    [Comment("The expected output produced when the example is run, shown in the macro help")]
    public string? ExpectedOutput { get; set; }

    [Comment("Which macro mode(s) (Legacy, Normal, or Both) this example is valid for")]
    public MacroModeCompatibility MacroModeExampleCompatibility { get; set; }
}
