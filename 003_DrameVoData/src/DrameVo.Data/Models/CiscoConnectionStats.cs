/*
 * Holds a list of named features, each flagged as supported or not, starting empty.
 */
namespace DrameVo.Data.Models;

using System.Collections.Generic;

public class CiscoConnectionStats
{
    public List<CiscoFeatureSupport> Features { get; set; } = new List<CiscoFeatureSupport>();
}

public class CiscoFeatureSupport
{
    public required string Name { get; set; }
    public required bool IsSupported { get; set; }
}
