/*
 * The outcomes recorded for a payload, with values 0 to 3 and then Unknown, each with a
 * Description label.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums.AlertMagic;

public enum PayloadType
{
    [Description("Incident(s) Created")]
    IncidentsCreated = 0,
    
    [Description("Incident(s) Updated")]
    IncidentsUpdated = 1,
    
    [Description("Payload Received")]
    PayloadReceived = 2,
    
    [Description("No Incident(s) Created or Updated")]
    NoIncidentsCreatedOrUpdated = 3,
    
    /// <summary>
    /// Unknown is 10000, so casting an int from 4 to 9999 gives an unnamed value rather than
    /// Unknown.
    /// </summary>
    [Description("Unknown")]
    Unknown = 10000,
}
