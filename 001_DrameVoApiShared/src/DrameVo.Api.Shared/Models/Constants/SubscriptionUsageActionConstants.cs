/*
 * Parameter keys that pick the month and year for subscription usage.
 */
namespace DrameVo.Api.Shared.Constants;

// ReSharper disable once InconsistentNaming
public static class SubscriptionUsageActionConstants
{
    public const string MonthParameter = "month";

    public const string YearParameter = "year";
}
