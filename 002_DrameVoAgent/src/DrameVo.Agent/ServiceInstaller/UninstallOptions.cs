namespace DrameVo.Agent.ServiceInstaller
{
    /// <summary>
    /// Options for uninstalling the service.
    /// </summary>
    public class UninstallOptions
    {
    }
}
