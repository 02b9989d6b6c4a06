/*
 * Subscription checks against the current UTC time. A subscription has expired when its end time
 * has already passed. It is active when its start is strictly before now and it has either no end
 * or an end after now, so one that has not started yet is neither.
 */
namespace DrameVo.Data.Extensions;

public static class SubscriptionExtensions
{
    public static bool HasExpired(this Subscription subscription)
    {
        return subscription is { EndDateTimeUtc: not null } &&
               subscription.EndDateTimeUtc < DateTime.UtcNow;
    }

    public static bool IsActive(this Subscription? subscription)
    {
        return subscription is not null &&
               (!subscription.EndDateTimeUtc.HasValue || subscription.EndDateTimeUtc > DateTime.UtcNow) &&
               subscription.StartDateTimeUtc < DateTime.UtcNow;
    }
    
    public static string? GetProUnitDescription(this SubscriptionProduct product)
    {
        try
        {
            // Looks up the enum member by its name; a value with no named member, or a member
            // without a ProUnit attribute, yields null.
            var member = typeof(SubscriptionProduct).GetMember(product.ToString()).FirstOrDefault();
            var attribute = member?.GetCustomAttributes(typeof(ProUnitAttribute), false).FirstOrDefault();
            return attribute is ProUnitAttribute proUnitAttribute 
                ? proUnitAttribute.Unit 
                : null;
        }
        catch
        {
            return null;
        }
    }
}
