/*
 * Builds a UI label from the enum name by turning '_' into ': ' and spacing camel-cased words; any
 * exception returns the plain name.
 */
namespace DrameVo.Data.Extensions;

public static class SettingKeyExtensions
{
    public static string ToDisplayForUi(this SettingKey settingKey)
    {
        try
        {
            var spaced = settingKey.ToString().Replace("_", ": ", StringComparison.Ordinal);
            return spaced.DeCamelCase();
        }
        catch
        {
            return settingKey.ToString();
        }
    }
}
