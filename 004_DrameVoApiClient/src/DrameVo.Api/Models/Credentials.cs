/*
 * A username and password pair, both nullable, with no validation.
 */
namespace DrameVo.Api.Models;

public class Credentials
{
    public string? Username { get; set; }
    public string? Password { get; set; }
}
