using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent.ServiceInstaller
{
    /// <summary>
    /// Platform-specific service installer interface.
    /// </summary>
    public interface IServiceInstaller
    {
        /// <summary>
        /// Gets the platform name for display purposes.
        /// </summary>
        string PlatformName { get; }

        /// <summary>
        /// Gets the default installation path for this platform.
        /// </summary>
        string DefaultInstallPath { get; }

        /// <summary>
        /// Gets legacy installation paths to check for existing installations.
        /// </summary>
        IReadOnlyList<string> LegacyInstallPaths { get; }

        /// <summary>
        /// Checks if the service is currently installed.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>True if the service is installed, false otherwise.</returns>
        Task<bool> IsInstalledAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Checks if the service is currently running.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>True if the service is running, false otherwise.</returns>
        Task<bool> IsRunningAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Gets the version of the currently installed service.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>The installed version, or null if not installed.</returns>
        Task<string?> GetInstalledVersionAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Installs the service.
        /// </summary>
        /// <param name="options">Installation options.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Installation result.</returns>
        Task<InstallResult> InstallAsync(InstallOptions options, CancellationToken cancellationToken);

        /// <summary>
        /// Uninstalls the service.
        /// </summary>
        /// <param name="options">Uninstallation options.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Uninstallation result.</returns>
        Task<InstallResult> UninstallAsync(UninstallOptions options, CancellationToken cancellationToken);

        /// <summary>
        /// Stops the service.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>True if the service was stopped successfully.</returns>
        Task<bool> StopServiceAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Starts the service.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>True if the service was started successfully.</returns>
        Task<bool> StartServiceAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Gets the current service status.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>The service status.</returns>
        Task<ServiceStatus> GetStatusAsync(CancellationToken cancellationToken);
    }
}
