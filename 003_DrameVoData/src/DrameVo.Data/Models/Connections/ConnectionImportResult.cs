namespace DrameVo.Data.Models.Connections;

/// <summary>
/// Result of importing connections from an exported file.
/// </summary>
public class ConnectionImportResult
{
    public bool Success { get; set; }

    public string? ErrorMessage { get; set; }
}
