/*
 * Discovery outcome; Success is 0, so an unset value reads as success.
 */
namespace DrameVo.Data
{
    public enum NodeDiscoveryResult
    {
        Success = 0,
        Failed = 1
    }
}
