using System.ComponentModel;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Identifies the data type of the expected result of an EventManagerTest, used to interpret
/// and compare the actual result against ExpectedResult
/// </summary>
public enum EventManagerTestResultType
{
    /// <summary>
    /// The expected result is a Boolean value (e.g. true/false)
    /// </summary>
    [Description("Boolean")]
    [Comment("Boolean result")]
    Boolean,

    /// <summary>
    /// The expected result is an integer value
    /// </summary>
    [Description("Integer")]
    [Comment("Integer result")]
    Integer,

    /// <summary>
    /// The expected result is a decimal/double value
    /// </summary>
    [Description("Decimal")]
    [Comment("Decimal result")]
    Decimal,

    /// <summary>
    /// The expected result is a string value
    /// </summary>
    [Description("String")]
    [Comment("String result")]
    String,
}
