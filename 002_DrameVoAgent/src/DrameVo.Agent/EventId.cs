/*
 * Logging event ids for lifecycle steps and unhandled exceptions, numbered from 1.
 */
namespace DrameVo.Agent
{
    internal enum EventId : int
    {
        UnhandledException = 1,
        Starting = 2,
        Started = 3,
        Stopping = 4,
        Stopped = 5
    }
}
