/*
 * Entity describing one parameter of a MacroSpec, linked by MacroSpecId and the MacroSpec
 * navigation property. The Comment attributes are Entity Framework Core column comments, so their
 * text goes into the database schema and does not affect runtime behaviour.
 */
using DrameVo.Data.Attributes;
using DrameVo.Data.Enums;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data.MacroSpecs;

[DisableAuditing]
public class MacroSpecParameter : IdentifiedItem
{
    /// <summary>
    /// null! only silences the nullable warning; the property holds a MacroSpec only after EF Core
    /// loads the relation or fixes it up.
    /// </summary>
    public virtual MacroSpec MacroSpec { get; set; } = null!;

    [Comment("Foreign key reference to the MacroSpec (macro) that this parameter belongs to")]
    public int MacroSpecId { get; set; }

    /// <summary>
    /// Name and Type are non-nullable strings without initializers, so a new instance holds null in
    /// them until they are set.
    /// </summary>
    [Comment("The parameter's name as used in the macro's syntax")]
    public string Name { get; set; }

    [Comment("Whether the parameter is mandatory, optional, conditional, or internal (undocumented and not user-populated)")]
    public ParameterPresence ParameterPresence { get; set; }

    [Comment("HTML describing the parameter's purpose, displayed as the Purpose text in the macro help UI")]
    public string? HelpHtml { get; set; }

    [Comment("The data type of the parameter (e.g. string, int, enum) as documented in the macro help")]
    public string Type { get; set; }

    [Comment("The default value applied to the parameter when it is not explicitly specified")]
    public string? DefaultValue { get; set; }

    [Comment("Override text displayed instead of the raw DefaultValue in the macro help UI")]
    public string? DefaultValueOverrideText { get; set; }

    /// <summary>
    /// DepreciationHtml and DepreciationPreferredParameter are both nullable, and nothing here
    /// requires one to be set when the other is.
    /// </summary>
    [Comment("HTML message explaining that (and why) this parameter has been deprecated")]
    public string? DepreciationHtml { get; set; }

    [Comment("The name of the replacement parameter that should be used instead of this deprecated one")]
    public string? DepreciationPreferredParameter { get; set; }

    [Comment("HTML (e.g. UL/LI elements) listing the allowed option values for the parameter, for direct rendering in the UI")]
    public string? Options { get; set; }

    [Comment("Which macro mode(s) (Legacy, Normal, or Both) this parameter applies to")]
    public MacroModeCompatibility MacroModeCompatibility { get; set; }

    [Comment("Whether this parameter is inherited from a base macro, used to distinguish inherited from macro-specific parameters in the UI")]
    public bool IsInherited { get; set; }
}
