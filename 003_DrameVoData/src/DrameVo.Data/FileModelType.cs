/*
 * Tells a file entry from a directory; 0 is Unknown.
 */
namespace DrameVo.Data;

public enum FileModelType
{
	Unknown = 0,
	File = 1,
	Directory = 2
}
