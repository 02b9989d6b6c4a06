/*
 * Groups the issues released under one version string, which is the key, together with a display
 * flag for collapsing them.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrameVo.Data;

[DataContract]
public class ReleaseNotesModel
{
    [Key]
    [DataMember]
    public required string Version { get; set; } = string.Empty;

    [DataMember]
    public required List<ProjectIssue> Issues { get; set; } = [];

    [DataMember]
    public bool VersionIsCollapsed { get; set; }

    /// <summary>
    /// Returns the version, so the model shows as its version text wherever it is converted to a
    /// string.
    /// </summary>
    public override string ToString() => Version;
}
