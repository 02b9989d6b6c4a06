namespace DrameVo.Agent.MonitorMagic.ProvidedServices;

/// <summary>
/// Base class for services that MonitorMagic may provide.
/// </summary>
public abstract class ProvidedService
{
}
