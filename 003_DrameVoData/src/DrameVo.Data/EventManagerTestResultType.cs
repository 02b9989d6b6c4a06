/*
 * Type tags for a test result; DateTime stands apart at 101, which leaves 7 to 100 free.
 */
namespace DrameVo.Data;

public enum EventManagerTestResultType
{
	Undefined = 0,
	Null = 1,
	Boolean = 2,
	Integer = 3,
	String = 4,
	Long = 5,
	Double = 6,
	DateTime = 101,
}
