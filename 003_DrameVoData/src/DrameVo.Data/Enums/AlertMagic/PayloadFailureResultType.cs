/*
 * The reasons a payload can fail, with values 0 to 4 and labels in Description attributes.
 * NotSpecified is 0, which is the default.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums.AlertMagic;

public enum PayloadFailureResultType
{
    [Description("Not specified")]
    NotSpecified = 0,
    
    [Description("Failed to load configuration")]
    ConfigurationLoadFailure = 1,
    
    [Description("Concurrency lock exception")]
    ConcurrencyLockException = 2,

    [Description("Processing failure")]
    ProcessingFailure = 3,

    [Description("Complete processing failure")]
    CompleteProcessingFailure = 4,
}
