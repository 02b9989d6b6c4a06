/*
 * Five issue priorities with display text; values rise from 0 for Trivial to 4 for Blocker.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums.ProMagic;

public enum ProjectIssuePriority
{
    [Description("Trivial")]
    Trivial,
    
    [Description("Minor")]
    Minor,
    
    [Description("Major")]
    Major,
    
    [Description("Critical")]
    Critical,
    
    [Description("Blocker")]
    Blocker
}
