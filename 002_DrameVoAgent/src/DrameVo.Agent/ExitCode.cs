namespace DrameVo.Agent
{
    /// <summary>
    /// Program exit codes.
    /// </summary>
    internal enum ExitCode : int
    {
        /// <summary>
        /// Unexpected exception.
        /// </summary>
        UnexpectedException = -1,

        /// <summary>
        /// Success.
        /// </summary>
        Ok = 0,

        /// <summary>
        /// Error in configuration.
        /// </summary>
        ConfigurationException = 1,

        /// <summary>
        /// Run terminated because of cancellation.
        /// </summary>
        RunCancelled = 3
    }
}
