/*
 * Names sixteen counters, each with a readable label in its Description attribute. Values run from
 * 0 to 15 in alphabetical order of the member names.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums.AlertMagic;

public enum AlertMagicMetricType
{
    [Description("Discarded Notifications")]
    DiscardedNotifications = 0,
    
    /// <summary>
    /// The AMS and IMS read and write counters come in pairs, one Failed and one Successful. In
    /// each pair the Successful value is ten higher: FailedAMSReads is 1 and SuccessfulAMSReads is
    /// 11, and FailedIMSWrites is 4 and SuccessfulIMSWrites is 14.
    /// </summary>
    [Description("Failed AMS Reads")]
    FailedAMSReads = 1,

    [Description("Failed AMS Writes")]
    FailedAMSWrites = 2,

    [Description("Failed IMS Reads")]
    FailedIMSReads = 3,

    [Description("Failed IMS Writes")]
    FailedIMSWrites = 4,

    [Description("Incidents Created")]
    IncidentsCreated = 5,

    [Description("Incidents Updated")]
    IncidentsUpdated = 6,

    [Description("Malformed Notifications")]
    MalformedNotifications = 7,

    [Description("Problems Created")]
    ProblemsCreated = 8,

    [Description("Problems Updated")]
    ProblemsUpdated = 9,

    [Description("Processed Notifications")]
    ProcessedNotifications = 10,

    [Description("Successful AMS Reads")]
    SuccessfulAMSReads = 11,

    [Description("Successful AMS Writes")]
    SuccessfulAMSWrites = 12,

    [Description("Successful IMSReads")]
    SuccessfulIMSReads = 13,

    [Description("Successful IMS Writes")]
    SuccessfulIMSWrites = 14,

    [Description("Total Processing Failures")]
    TotalProcessingFailures = 15,
}
