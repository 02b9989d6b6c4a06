/*
 * Pairs a Field name with an Expression and a Condition; Condition defaults to "true", whereas the
 * Condition of the spec configs starts empty.
 */
namespace DrameVo.Data.Interchange.AlertMagic.V1;

public class Mapping
{
    public int EventManagerMappingId { get; set; }

    public string Field { get; set; } = string.Empty;

    public string Expression { get; set; } = string.Empty;

    public string Condition { get; set; } = "true";

    public string Comment { get; set; } = string.Empty;

    public Guid UniqueId { get; set; } = Guid.NewGuid();
}
