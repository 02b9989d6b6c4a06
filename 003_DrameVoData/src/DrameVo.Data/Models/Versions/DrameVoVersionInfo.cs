/*
 * An identified item holding a list of version strings, empty by default.
 */
using DrameVo.Data.Interfaces;

namespace DrameVo.Data.Models.Versions;

public class DrameVoVersionInfo : IdentifiedItem
{
    public List<string> Versions { get; set; } = [];
}
