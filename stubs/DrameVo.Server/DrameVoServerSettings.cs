// Stand-in for the DrameVo API server (not part of this repository): its settings, section "DrameVoServer" of appsettings.json.
namespace DrameVo.Server;

public class DrameVoServerSettings
{
    /// <summary>
    /// The name of the one API token that POST /authenticate/token accepts.
    /// </summary>
    public string TokenName { get; set; } = string.Empty;

    /// <summary>
    /// The key of that API token.
    /// </summary>
    public string TokenKey { get; set; } = string.Empty;

    /// <summary>
    /// The folder served as the content library (the files entity set), absolute or relative to the current directory.
    /// </summary>
    public string ContentFolder { get; set; } = "content";
}
