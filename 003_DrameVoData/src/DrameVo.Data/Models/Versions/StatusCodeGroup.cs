/*
 * A named group of status codes, each holding its own code string and count.
 */
namespace DrameVo.Data.Models.Versions;

public class StatusCodeGroup
{
    public string Name { get; set; } = string.Empty;

    public List<StatusCodeDetails> Codes { get; set; } = [];
}

public class StatusCodeDetails
{
    public int Count { get; set; }

    public string Code { get; set; } = string.Empty;
}
