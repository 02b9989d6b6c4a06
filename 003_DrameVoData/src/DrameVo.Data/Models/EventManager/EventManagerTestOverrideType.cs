using System.ComponentModel;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Identifies the kind of value being overridden during an EventManagerTestOverride execution.
/// </summary>
public enum EventManagerTestOverrideType
{
    /// <summary>
    /// <para>The value in the Value property represents a payload field to override for this test.</para>
    /// <para>MS-21821: For new tests the PayloadField override is deprecated and the payload is also overridable.</para>
    /// </summary>
    [Description("Payload Field (obsolete)")]
    [Comment("Overrides a field within the payload during the test")]
    PayloadField,
    
    /// <summary>
    /// Type for overriding a payload during the test processing.
    /// </summary>
    [Description("Test Payload")]
    [Comment("Overrides the payload to a different JSON doc")]
    Payload,

    /// <summary>
    /// Type for overriding an incident during the test processing.
    /// </summary>
    [Description("Test Incident")]
    [Comment("Overrides the Incident Query Results with different set of ")]
    Incident,
    
    /// <summary>
    /// <para> The value in the Value property represents a variable override for this test.</para>
    /// </summary>
    [Description("Constant or Calculation")]
    [Comment("Overrides a variable, i.e. the EventManager.Constant or EventManager.Calculation Key")]
    Variable
    
}
