/*
 * Copy targets by file format. The values are implicit and run from All = 0 to Xlsx = 5, so All is
 * the default.
 */
namespace DrameVo.Data.Enums;

public enum OutputFileCopyType
{
    All,
    Docx,
    Html,
    Pdf,
    Pptx,
    Xlsx
}
