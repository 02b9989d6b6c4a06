/*
 * Lifecycle states of an engine; Unknown, as the zero value, is the default.
 */
namespace DrameVo.Agent
{
    public enum EngineState
    {
        Unknown,
        Starting,
        Started,
        Stopping,
        Stopped
    }
}
