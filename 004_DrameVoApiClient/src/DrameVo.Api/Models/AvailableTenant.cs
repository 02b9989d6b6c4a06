/*
 * A tenant's id, name and description; the strings default to empty rather than null.
 */
namespace DrameVo.Api.Models;

public class AvailableTenant
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
}
