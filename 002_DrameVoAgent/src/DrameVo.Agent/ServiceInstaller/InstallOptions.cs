namespace DrameVo.Agent.ServiceInstaller
{
    /// <summary>
    /// Options for installing the service.
    /// </summary>
    public class InstallOptions
    {
    }
}
