/*
 * Holds one nullable message string, such as the message of a failed agent request.
 */
namespace DrameVo.Api.Shared.Agent;

public class ExceptionModel
{
    public string? Message { get; set; }
}
