/*
 * Carries one setting: a numeric key, its string form and an optional value.
 */
namespace DrameVo.Data.Models;

public class GlobalSettingDto
{
    public required int SettingKey { get; set; }
    public required string SettingKeyString { get; set; }
    public string? Value { get; set; }
}
