using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Type-specific override applied during an EventManagerTest execution (e.g. overriding a payload field, a variable, or an incident field)
/// </summary>
public class EventManagerTestOverride : NamedItem
{
    /// <summary>
    /// Foreign key to the EventManagerTest to which this override belongs
    /// </summary>
    [Comment("Foreign key to the EventManagerTest to which this override belongs")]
    public int EventManagerTestId { get; set; }
    
    /// <summary>
    /// Owning test. The inherited Name identifies what is overridden and is read according to
    /// OverrideType; for example, it is a constant or calculation Key when OverrideType is
    /// Variable.
    /// </summary>
    public virtual EventManagerTest EventManagerTest { get; set; }
    
    /// <summary>
    /// The kind of value being overridden for this test (e.g. Payload Field, Variable, Incident Field)
    /// </summary>
    [Comment("The kind of value being overridden for this test, e.g. Payload Field, Variable, or Incident Field")]
    public EventManagerTestOverrideType OverrideType { get; set; }
    
    /// <summary>
    /// The value to substitute for the named item during this test, in place of its normally-evaluated value
    /// </summary>
    [Comment("The value to substitute for the named item during this test, in place of its normally-evaluated value")]
    public required string Value { get; set; }
}
