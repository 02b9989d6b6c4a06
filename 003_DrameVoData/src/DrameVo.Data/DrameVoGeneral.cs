/*
 * Declares one enum member, AwaitingApproval, tagged with a page-type BloggerInfo attribute.
 */
using DrameVo.Data.Attributes;
using DrameVo;

namespace DrameVo.Data
{
    public enum DrameVoGeneral : int
    {
        [BloggerInfo("4034144367126459117", BloggerType.Page)] AwaitingApproval = 0
    }
}
