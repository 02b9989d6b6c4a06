namespace DrameVo.Agent.ServiceInstaller
{
    /// <summary>
    /// The state of the service.
    /// </summary>
    public enum ServiceStatus
    {
        /// <summary>
        /// NotInstalled is 0, so it is the default value of a ServiceStatus.
        /// </summary>
        NotInstalled,
        Stopped,
        Running,
    }
}
