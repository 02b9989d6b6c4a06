// Stand-in for the DrameVo API server (not part of this repository): the content library (files entity set) over a local folder.
using System.Text;
using System.Text.Json.Nodes;

namespace DrameVo.Server;

internal class ContentLibrary(string rootFolder)
{
    private const int FileModelTypeFile = 1;
    private const int FileModelTypeDirectory = 2;

    /// <summary>
    /// GET files or files('base64 path'): the entries of a folder, or the one entry of a file.
    /// </summary>
    public IResult List(string? encodedPath)
    {
        if (!TryGetLocalPath(encodedPath, out var path, out var localPath))
        {
            return Results.BadRequest();
        }

        FileSystemInfo[] entries = Directory.Exists(localPath)
            ? new DirectoryInfo(localPath).GetFileSystemInfos().OrderBy(entry => entry.Name, StringComparer.Ordinal).ToArray()
            : File.Exists(localPath) ? [new FileInfo(localPath)] : [];
        if (entries.Length == 0 && !Directory.Exists(localPath))
        {
            return Results.NotFound();
        }

        var folder = File.Exists(localPath) ? path[..path.LastIndexOf('/')] : path.TrimEnd('/');
        var value = new JsonArray([.. entries.Select(entry => ToFileModel(entry, $"{folder}/{entry.Name}"))]);
        return Results.Content(new JsonObject { ["value"] = value }.ToJsonString(), "application/json");
    }

    /// <summary>
    /// GET files('base64 path')/$value?fileType=File: the bytes of a file as they are (no other file type is made here).
    /// </summary>
    public IResult Download(string encodedPath, string? fileType)
    {
        if (!string.IsNullOrEmpty(fileType) && !fileType.Equals("File", StringComparison.OrdinalIgnoreCase) && !fileType.Equals("Original", StringComparison.OrdinalIgnoreCase))
        {
            return Results.BadRequest(new { error = new { code = "400", message = $"The stand-in DrameVo API server serves files only as they are (fileType=File), not as {fileType}." } });
        }

        if (!TryGetLocalPath(encodedPath, out _, out var localPath))
        {
            return Results.BadRequest();
        }

        return File.Exists(localPath) ? Results.File(localPath, "application/octet-stream") : Results.NotFound();
    }

    private bool TryGetLocalPath(string? encodedPath, out string path, out string localPath)
    {
        path = "/";
        localPath = rootFolder;
        if (encodedPath is not null)
        {
            try
            {
                path = "/" + Encoding.UTF8.GetString(Convert.FromBase64String(encodedPath)).Replace('\\', '/').Trim('/');
            }
            catch (FormatException)
            {
                return false;
            }
        }

        localPath = Path.GetFullPath(Path.Join(rootFolder, path));
        return localPath == rootFolder || localPath.StartsWith(rootFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.Ordinal);
    }

    private static JsonObject ToFileModel(FileSystemInfo entry, string path) => new()
    {
        ["Path"] = path,
        ["Name"] = entry.Name,
        ["Type"] = entry is DirectoryInfo ? FileModelTypeDirectory : FileModelTypeFile,
        ["SizeBytes"] = entry is FileInfo file ? file.Length : 0,
        ["CreationTimeUtc"] = entry.CreationTimeUtc,
        ["LastWriteTimeUtc"] = entry.LastWriteTimeUtc,
        ["HasChildren"] = entry is DirectoryInfo directory && directory.EnumerateDirectories().Any(),
        ["Extension"] = entry is FileInfo ? entry.Extension : null
    };
}
