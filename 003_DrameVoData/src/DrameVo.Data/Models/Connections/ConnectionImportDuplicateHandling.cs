/*
 * Duplicate choice on connection import: rename with a suffix or skip.
 */
namespace DrameVo.Data.Models.Connections;

public enum ConnectionImportDuplicateHandling
{
    RenameWithSuffix,
    Skip
}
