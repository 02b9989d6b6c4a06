namespace DrameVo.Api.Shared.Certifications;

/// <summary>
/// Server-format reply to a certification import.
/// </summary>
public class CertificationImportResponse
{
    /// <summary>
    /// Starts empty, so a reply with no errors still has a list to read.
    /// </summary>
    public List<string> Errors { get; set; } = [];
}
