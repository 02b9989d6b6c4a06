namespace DrameVo.Data;

/// <summary>
/// Identifies a system setting; members carry a [Setting(...)] attribute.
/// </summary>
public enum SettingKey
{
}
