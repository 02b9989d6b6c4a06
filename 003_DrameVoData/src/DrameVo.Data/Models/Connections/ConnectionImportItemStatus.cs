/*
 * Per-item outcome of a connection import, from success through skips to failure.
 */
namespace DrameVo.Data.Models.Connections;

public enum ConnectionImportItemStatus
{
    Success,
    SuccessRenamed,
    SuccessWithWarnings,
    SkippedDuplicate,
    SkippedUnsupported,
    Failed
}
