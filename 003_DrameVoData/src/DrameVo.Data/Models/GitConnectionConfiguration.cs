/*
 * Settings for a Git-backed connection: branch, mount point name and pull interval, together with
 * the validation its interface requires. AdditionalValidationIsOk returns a yes/no result, and
 * GetInvalidReason builds the matching message. ValidateOrThrowInvalidDataException combines the
 * two and throws InvalidDataException when the check fails.
 */
using System.IO;

namespace DrameVo.Data;
public class GitConnectionConfiguration : Interfaces.IHasAdditionalConnectionConfigurationValidation
{
    public static string[] GetInvalidCharacters() => [
        "..",
 "~",
 "\"",
 "*",
 "<",
 ">",
 "?",
 "|"
    ];

    public string GetInvalidReason()
    {
        var invalidReasons = new List<string>();

        // A listed sequence anywhere in the name fails the check; for example, "a..b" matches
        // "..".
        if (GetInvalidCharacters().Any(FileSystemMountPoint.Contains))
        {
            invalidReasons.Add($"The FileSystemMountPoint should not contain these characters or sequences: {string.Join(' ', GetInvalidCharacters())}");
        }

        if (string.IsNullOrWhiteSpace(Branch))
        {
            invalidReasons.Add("The Branch should not be empty");
        }

        // The range is inclusive: 1 and 86400 pass, 0 fails.
        if (RepositoryPullIntervalSeconds is < 1 or > 86400)
        {
            invalidReasons.Add("The RepositoryPullIntervalSeconds must be between 1 and 86400 (1 second to 1 day)");
        }

        // Each reason has any trailing period trimmed before the reasons are joined with ". ".
        // Null means nothing failed.
        return invalidReasons.Count > 0
            ? string.Join(". ", invalidReasons.Select(error => error.TrimEnd('.')))
            : null;
    }

    public bool AdditionalValidationIsOk()
    {
        // An empty mount point fails here but is not listed by GetInvalidReason, so in that case
        // the throw uses the fallback message.
        return !string.IsNullOrWhiteSpace(FileSystemMountPoint) &&
               !string.IsNullOrWhiteSpace(Branch) &&
               !GetInvalidCharacters().Any(FileSystemMountPoint.Contains) &&
               RepositoryPullIntervalSeconds is >= 1 and <= 86400;
    }

    public void ValidateOrThrowInvalidDataException()
    {
        if (AdditionalValidationIsOk()) return;
        throw new InvalidDataException(GetInvalidReason() ?? "The Configuration is not valid, but it could not be determined why");
    }

    public required string Branch { get; set; } = "main";
    public required string FileSystemMountPoint { get; set; } = "My Git Drive";
    public int RepositoryPullIntervalSeconds { get; set; } = 60;
}
