/*
 * One entry in a macro's update history; Date and both version parts are optional, and Description
 * defaults to an empty string.
 */
namespace DrameVo.Data.MacroSpecs;

public sealed class MacroUpdatedDetails
{
    public DateOnly? Date { get; set; }

    public int? VersionMajor { get; set; }

    public int? VersionMinor { get; set; }

    public string Description { get; set; } = "";
}
