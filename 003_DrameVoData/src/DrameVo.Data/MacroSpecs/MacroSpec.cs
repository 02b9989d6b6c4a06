/*
 * Describes one macro's reference documentation as an Entity Framework Core entity. The [Comment]
 * attributes become column comments in the schema, and Parameters and Examples link to child rows.
 * Members marked required must be set in the object initializer. The rest are optional or take the
 * defaults shown.
 */
using DrameVo.Data.Attributes;
using DrameVo.Data.Enums;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data.MacroSpecs;

[DisableAuditing]
public class MacroSpec : IdentifiedItem
{
    /// <summary>
    /// Being required, Name must be set along with Category, MacroSymbol, Purpose and Summary, or
    /// object creation does not compile.
    /// </summary>
    [Comment("The macro's name, as used in RMScript and shown in the macro reference documentation")]
    public required string Name { get; set; }

    [Comment("The category this macro is grouped under in the macro reference documentation")]
    public required string Category { get; set; }

    [Comment("The icon (FontAwesome-backed symbol) used to represent this macro visually in the documentation and Report Studio UI")]
    public required MacroSymbol MacroSymbol { get; set; }

    [Comment("A detailed explanation of what the macro is for and how it behaves, shown in the macro reference documentation")]
    public required string Purpose { get; set; }

    [Comment("A short, one-line summary of what the macro does, shown alongside its name in the macro reference documentation")]
    public required string Summary { get; set; }

    // OPTIONAL
    [Comment("Guidance on the syntax/usage of the macro, shown in the macro reference documentation")]
    public string? Usage { get; set; }

    [Comment("URL of a tutorial video demonstrating the macro, shown in the macro reference documentation")]
    public string? VideoUrl { get; set; }

    [Comment("Explanatory HTML rendered alongside the macro's examples in the macro reference documentation")]
    public string? ExampleExplanatoryHtml { get; set; }

    [Comment("RM-10570: 'What's new' text populated from the macro's [MacroUpdatedOn] attribute by the database manager's populate-help command")]
    public string? WhatsNew { get; set; }

    [Comment("The date the macro was created, populated only where the macro's [MacroCreatedOn] attribute is set")]
    public DateTime? MacroCreatedOnDateTime { get; set; }

    [Comment("RM-10570: the date the macro was last updated, populated from the macro's [MacroUpdatedOn] attribute")]
    public DateTime? UpdatedOnDateTime { get; set; }

    /// <summary>
    /// Defaults to true, so a spec that never sets it counts as Report Studio compatible.
    /// </summary>
    [Comment("RM-11285: whether the macro is compatible with (i.e. will work in) Report Studio")]
    public bool ReportStudioCompatible { get; set; } = true;

    [Comment("RM-13161: whether this macro's help/documentation is visible to SuperAdmin users only")]
    public bool DisplayForSuperAdminsOnly { get; set; }

    [Comment("RM-13769: whether the macro only works in Normal mode (not Legacy mode)")]
    public bool NormalModeOnly { get; set; }

    /// <summary>
    /// When left unset, this takes the enum's zero value.
    /// </summary>
    [Comment("RM-15411: the type of execution restriction (if any) that applies to this macro, shown in its help")]
    public MacroExecuteRestrictionType ExecuteRestrictionType { get; set; }

    /// <summary>
    /// Starts as an empty string rather than null, so a spec that records no incompatibilities
    /// still holds a non-null value here.
    /// </summary>
    [Comment("RM-16377: JSON object naming the InputDocumentType values (e.g. Word) that this macro is NOT compatible with, populated from the macro's [MacroIsIncompatibleWith] attribute")]
    public string IncompatibleInputDocumentsJson { get; set; } = string.Empty;

    /// <summary>
    /// Both navigation collections are nullable and not initialized. They stay null unless they are
    /// assigned or loaded, so callers must null-check them before iterating.
    /// </summary>
    public ICollection<MacroSpecParameter>? Parameters { get; set; }
    public ICollection<MacroSpecExample>? Examples { get; set; }
}
