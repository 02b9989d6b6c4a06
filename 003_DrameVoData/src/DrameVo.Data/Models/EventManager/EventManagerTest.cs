using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Unit test for one expression in a version. The payload named by EventManagerTestPayloadUniqueId
/// is evaluated against the record found through TargetUniqueId and TargetType. The result is read
/// as ExpectedResultType and compared with ExpectedResult. Both links are UniqueId values rather
/// than primary keys, so they do not depend on database-generated Ids. Nothing in this class checks
/// that the referenced payload or target exists.
/// </summary>
public class EventManagerTest:IdentifiedItem
{
    /// <summary>
    /// Foreign key to the EventManagerVersion to which this test belongs
    /// </summary>
    [Comment("Foreign key to the EventManagerVersion to which this test belongs")]
    public int EventManagerVersionId { get; set; }
    
    /// <summary>
    /// Owning version. Tests are shown in TestIndex order, which users manage; it is not the Id
    /// order.
    /// </summary>
    public virtual EventManagerVersion EventManagerVersion { get; set; }
    
    /// <summary>
    /// A description of what the test is trying to perform (e.g. part 2 of a 3-part unit test naming convention)
    /// </summary>
    [Comment("A description of what the test is trying to perform (e.g. part 2 of a 3-part unit test naming convention)")]
    public required string TestDescription { get; set; }
    
    /// <summary>
    /// A description of the expected outcome (e.g. part 3 of a 3-part unit test naming convention)
    /// </summary>
    [Comment("A description of the expected outcome (e.g. part 3 of a 3-part unit test naming convention)")]
    public string ExpectationDescription { get; set; } = string.Empty;
    
    /// <summary>
    /// References EventManagerTestPayload.UniqueId, indicating which payload is used as input for this test
    /// </summary>
    [Comment("References EventManagerTestPayload.UniqueId, identifying the payload used as input for this test")]
    public Guid EventManagerTestPayloadUniqueId { get; set; }
    
    /// <summary>
    /// The UniqueId of the record being tested (e.g. an Incident Spec, a Mapping, or a Problem Spec Mapping);
    /// the target table is determined by TargetType
    /// </summary>
    [Comment("The UniqueId of the record being tested (e.g. an Incident Spec, a Mapping, or a Problem Spec Mapping); the target table is determined by TargetType")]
    public Guid TargetUniqueId { get; set; }
    
    /// <summary>
    /// The type of target being tested, used to determine which table TargetUniqueId refers to 
    /// and which field/expression of that record is being tested
    /// </summary>
    [Comment("The type of target being tested, used to determine which table TargetUniqueId refers to and which field/expression of that record is being tested")]
    public EventManagerTestTargetType TargetType { get; set; }
    
    /// <summary>
    /// The data type of the expected result (e.g. Boolean, Integer, String), used to interpret 
    /// and compare the actual result against ExpectedResult
    /// </summary>
    [Comment("The data type of the expected result (e.g. Boolean, Integer, String), used to interpret and compare the actual result against ExpectedResult")]
    public EventManagerTestResultType ExpectedResultType { get; set; }
    
    /// <summary>
    /// The expected result of evaluating the target expression, expressed as a string regardless of ExpectedResultType
    /// </summary>
    [Comment("The expected result of evaluating the target expression; intentionally hard-coded as a string to avoid bugs in the tests themselves")]
    public required string ExpectedResult { get; set; }
    
    /// <summary>
    /// When set, the simulated current date/time (with offset) used to evaluate time-dependent NCalc functions 
    /// (now, dateTimeIsInPast, dateTimeIsInFuture) for this test; null uses the live system clock
    /// </summary>
    [Comment("When set, the simulated current date/time (with offset) used to evaluate time-dependent NCalc functions (now, dateTimeIsInPast, dateTimeIsInFuture) for this test; null uses the live system clock")]
    public DateTimeOffset? SimulatedTime { get; set; }
    
    /// <summary>
    /// Type-specific test overrides (e.g. payload field, variable, incident field overrides) applied to this test
    /// </summary>
    public ICollection<EventManagerTestOverride> TestOverrides { get; set; }
    
    /// <summary>
    /// An index used to display the tests in a consistent, but user-managed, sequence
    /// </summary>
    [Comment("An index used to display the tests in a consistent, but user-managed, sequence")]
    public int TestIndex { get; set; }

}
