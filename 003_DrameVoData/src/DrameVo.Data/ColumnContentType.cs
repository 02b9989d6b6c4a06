/*
 * Classifies a column's content; Mixed and Unsupported sit beside the single-type members.
 */
namespace DrameVo.Data;

public enum ColumnContentType
{
	Unknown,
	Mixed,
	Double,
	String,
	DateTime,
	Integer,
	Unsupported,
}
