/*
 * One override within a test, identified by an int OverrideType code and carrying Value, Name and
 * Description text.
 */
namespace DrameVo.Data.Interchange.AlertMagic.V1;

public class TestOverride
{
    public int OverrideType { get; set; }

    public string Value { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;
}
