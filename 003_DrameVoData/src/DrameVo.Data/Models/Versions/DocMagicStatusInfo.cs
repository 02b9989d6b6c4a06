/*
 * Pairs an address and API key with a required response and an error string, which is empty by
 * default.
 */
using DrameVo.Data.Interfaces;

namespace DrameVo.Data.Models.Versions;

public class DocMagicStatusInfo: IdentifiedItem
{
    public string Address { get; set; } = string.Empty;
    
    public string ApiKey { get; set; } = string.Empty;
    
    public required DocMagicResponse Response { get; set; }

    public string Error { get; set; } = string.Empty;
}
