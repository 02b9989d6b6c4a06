/*
 * Same shape as Constant: a required Key, with Value and Comment defaulting to empty; it is listed
 * in IntegrationConfig.Snippets instead of Constants.
 */
using System.ComponentModel;

namespace DrameVo.Data.Interchange.AlertMagic.V1;

public class Snippet
{
    [DisplayName("Key")]
    [Description("The key of the snippet that can be used in another expression in the format {{key}}.")]
    public required string Key { get; set; }

    [DisplayName("Value")]
    [Description("The text that will be substituted for the key.")]
    public string Value { get; set; } = string.Empty;

    [DisplayName("Comment")]
    [Description("A comment that is only used for internal documentation.")]
    public string Comment { get; set; } = string.Empty;
}
