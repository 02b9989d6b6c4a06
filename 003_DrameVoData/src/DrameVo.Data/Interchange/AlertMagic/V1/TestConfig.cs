/*
 * Describes one test case: the payload and target it refers to by Guid, the expected result with
 * its int type code, and a list of overrides.
 */
namespace DrameVo.Data.Interchange.AlertMagic.V1;

public class TestConfig
{
    public int TestIndex { get; set; }

    public required string TestDescription { get; set; }

    public string ExpectationDescription { get; set; } = string.Empty;

    public Guid EventManagerTestPayloadUniqueId { get; set; }

    public Guid TargetUniqueId { get; set; }

    public int TargetType { get; set; }

    public int ExpectedResultType { get; set; }

    public required string ExpectedResult { get; set; }

    public IList<TestOverride> TestOverrides { get; set; }
}
