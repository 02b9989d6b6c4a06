/*
 * Kinds of message, from plain text and typing to graded warnings and errors.
 */
namespace DrameVo.Data
{
    public enum MerlinMessageType
    {
        Normal,
        Typing,
        Error,
        Warning,
        Success,
        Critical
    }
}
