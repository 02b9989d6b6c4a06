/*
 * Connection-test input: a required discriminator plus an optional id, URL, user name, password
 * and configuration text.
 */
namespace DrameVo.Data.Models;

public class TestConnectionRequest
{
    public int? Id { get; set; }
    public required string Discriminator { get; set; }
    public string? Url { get; set; }
    public string? UserName { get; set; }
    public string? Password { get; set; }
    public string? Configuration { get; set; }
}
