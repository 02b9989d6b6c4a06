/*
 * Points to a Connection by an optional id and an optional name; both may be null, so a reference
 * can carry either, both or neither.
 */
using System.ComponentModel;

namespace DrameVo.Data.Interchange.Common;

public class ConnectionReference
{
    [DisplayName("Connection Id")]
    [Description("The id of the referenced Connection in the source environment. Used first when resolving; ignored if no Connection with this id exists in the target tenant (e.g. across environments).")]
    public int? ConnectionId { get; set; }

    [DisplayName("Connection name")]
    [Description("The name of the referenced Connection. Used to resolve the Connection when the id is absent or does not exist in the target tenant.")]
    public string? ConnectionName { get; set; }
}
