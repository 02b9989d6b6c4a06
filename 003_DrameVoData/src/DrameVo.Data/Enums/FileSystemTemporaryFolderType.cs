namespace DrameVo.Data.Enums;

/// <summary>
/// The kind of temporary folder; its description starts the folder name.
/// </summary>
public enum FileSystemTemporaryFolderType
{
}
