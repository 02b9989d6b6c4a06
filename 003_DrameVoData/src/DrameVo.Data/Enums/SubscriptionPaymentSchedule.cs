namespace DrameVo.Data;

/// <summary>
/// How often the customer is invoiced for a Subscription.
/// </summary>
public enum SubscriptionPaymentSchedule
{
    AnnualInAdvance,
    AnnualInArrears,
    QuarterlyInAdvance,
    QuarterlyInArrears,
    MonthlyInAdvance,
    MonthlyInArrears
}
