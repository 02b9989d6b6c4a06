/*
 * File transfer contract: download input files into a local directory and upload output files to a
 * remote subfolder.
 */
namespace DrameVo.Data.Interfaces;

public interface IRemoteSystem
{
    Task UploadOutputFilesAsync(DirectoryInfo localOutputDirectoryInfo, string remoteSubFolder, CancellationToken cancellationToken);
    Task DownloadInputFilesAsync(DirectoryInfo localInputDirectoryInfo, CancellationToken cancellationToken);
}
