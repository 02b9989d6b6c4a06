/*
 * Lists project issue kinds, each with text attached through DescriptionAttribute; values count up
 * implicitly from Bug = 0, so Unknown is 12, and inserting a member shifts every later value. Only
 * five members lack ExcludeEnum.
 */
namespace DrameVo.Data.Enums.ProMagic;
using DrameVo.Data.Attributes;
using System.ComponentModel;

public enum ProjectIssueType
{
    [Description("Bug")] Bug = 0,
    [ExcludeEnum] [Description("Epic")] Epic,
    [Description("Improvement")] Improvement,
    [Description("New Feature")] NewFeature,
    [ExcludeEnum] [Description("Sub-task")] SubTask,
    [Description("Task")] Task,
    [ExcludeEnum] [Description("Idea")] Idea,
    [Description("Change Request")] ChangeRequest,
    [ExcludeEnum] [Description("Alert")] Alert,
    [ExcludeEnum] [Description("Support Request")] SupportRequest,
    [ExcludeEnum] [Description("Story")] Story,
    [ExcludeEnum] [Description("Performance")] Performance,
    [ExcludeEnum] [Description("Unknown")] Unknown
}
