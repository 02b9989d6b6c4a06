namespace DrameVo.Agent.ServiceInstaller
{
    /// <summary>
    /// The result of installing or uninstalling the service.
    /// </summary>
    public class InstallResult
    {
    }
}
