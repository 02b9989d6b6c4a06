/*
 * Builds temp folders under the system temp path: a fixed application folder, then the enum's
 * description joined to uniqueId, then an optional subfolder.
 */
namespace DrameVo.Data.RemoteSystems;

using DrameVo.Data.Enums;
using DrameVo.Data.Extensions;

using System;
using System.IO;

public static class FileSystem
{
    public static DirectoryInfo GetLocalTempSubDirectoryInfo(
        string uniqueId,
        string subDirName,
        FileSystemTemporaryFolderType temporaryFolderType)
    {
        var rootTempDir = CreateAndGetTempDirectoryInfo(
            uniqueId: uniqueId,
            temporaryFolderType: temporaryFolderType);

        var localDir = new DirectoryInfo(
            path: Path.Combine(
                path1: rootTempDir.FullName,
                path2: subDirName));

        localDir.Create();
        return localDir;
    }

    public static DirectoryInfo CreateAndGetTempDirectoryInfo(
        string uniqueId,
        FileSystemTemporaryFolderType temporaryFolderType)
    {
        // No separator is added, so description "Report" with ID "7" gives "Report7".
        var rootDir = new DirectoryInfo(
            path: Path.Combine(
                path1: Path.GetTempPath(),
                path2: "MisaTec.ReportMagic",
                path3: temporaryFolderType
                    .GetEnumDescription() + uniqueId));

        // Create does nothing if the folder already exists, so repeat calls reuse it.
        rootDir.Create();
        return rootDir;
    }

    /// <summary>
    /// For example, ID 42 gives "42-" followed by a fresh GUID.
    /// </summary>
    public static string GenerateIdAndGuidString(int id)
    {
        return $"{id}-{Guid.NewGuid()}";
    }
}
