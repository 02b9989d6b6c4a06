/*
 * Save formats numbered in declaration order: Docx 0, Html 1, Pdf 2.
 */
namespace DrameVo.Data;

public enum SaveAsType
{
	Docx,
	Html,
	Pdf
}
