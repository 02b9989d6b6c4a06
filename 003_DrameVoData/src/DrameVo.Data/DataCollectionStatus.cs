/*
 * Data collection modes; Destroy is 0, which makes it the type's default value.
 */
namespace DrameVo.Data;

public enum DataCollectionStatus
{
	Destroy = 0,
	Standby = 1,
	Sync = 2
}
