namespace DrameVo.Api.Shared.Agent;

public class AgentExtraConfiguration
{
    /// <summary>
    /// How many times to try a failed SQL connection open. Default 12.
    /// </summary>
    [Obsolete("Use SqlMaxTryCount")]
    public int SqlMaxRetryCount { get { return SqlMaxTryCount; } set {  SqlMaxTryCount = value; } }

    /// <summary>
    /// Also backs the obsolete SqlMaxRetryCount, so setting either name changes this one value.
    /// </summary>
    public int SqlMaxTryCount { get; set; } = 12;

    /// <summary>
    /// Seconds to wait between retries. Default 5.
    /// </summary>
    public int SqlRetryIntervalSeconds { get; set; } = 5;
}
