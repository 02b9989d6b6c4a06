/*
 * Marks a setting current or deprecated; IsCurrent is 0, the default.
 */
namespace DrameVo.Data;

public enum SettingDeprecationInfo
{
	IsCurrent,
	IsDeprecated
}
