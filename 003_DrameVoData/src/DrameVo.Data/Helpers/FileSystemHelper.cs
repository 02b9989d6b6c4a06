/*
 * Exposes one shared string prefix for building internal variable names.
 */
namespace DrameVo.Data.Helpers;

public static class FileSystemHelper
{
    public static readonly string CopyOutputFilesInternalVariablePrefix = $"Report_Copy_Output_Files_Internal_Variable_";
}
