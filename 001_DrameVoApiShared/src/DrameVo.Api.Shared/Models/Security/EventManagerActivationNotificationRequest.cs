using System.ComponentModel.DataAnnotations;

namespace DrameVo.Api.Shared;

public class EventManagerActivationNotificationRequest
{
    /// <summary>
    /// Lets serializers and model binding create the object, then set EventManagerId.
    /// </summary>
    public EventManagerActivationNotificationRequest()
    {
    }

    public EventManagerActivationNotificationRequest(int eventManagerId)
    {
        EventManagerId = eventManagerId;
    }

    /// <summary>
    /// The Id of the Event Manager that was activated or deactivated.
    /// </summary>
    [Required]
    public int EventManagerId { get; set; }
}
