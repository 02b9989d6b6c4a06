/*
 * A named sample payload; BodyJson must be set at construction, and UniqueId is generated for each
 * instance.
 */
namespace DrameVo.Data.Interchange.AlertMagic.V1;

public class TestPayloadConfig
{
    public Guid UniqueId { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;

    public string? Description { get; set; }

    public required string BodyJson { get; set; }
}
