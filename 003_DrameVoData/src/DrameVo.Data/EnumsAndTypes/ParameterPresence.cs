/*
 * Whether a parameter must be given; Unknown is 0, the value an unset field holds.
 */
namespace DrameVo.Data
{
    public enum ParameterPresence
    {
        Unknown = 0,
        Mandatory = 1,
        Optional = 2,
        Conditional = 3,
        Internal = 4,
    }
}
