/*
 * Fits a least-squares line, value = m × days + c, to dated values and reports the fit's R² as a
 * percentage.
 */
using DrameVo.Data.Extensions;

namespace DrameVo.Data.Mathematics;

public static class LinearRegression
{
    public static void Calculate(List<DateTimeOffsetValue> dateTimeOffsetValues, out double m, out double c, out double rSquaredPercent)
    {
        // The slope is the first Variance call (days paired with value) divided by the second
        // (days paired with itself). If every point has the same day, the divisor is zero.
        m = dateTimeOffsetValues.Variance(k => k.DaysSinceTheEpoch, k => k.Value) / dateTimeOffsetValues.Variance(p => p.DaysSinceTheEpoch, p => p.DaysSinceTheEpoch);

        // This puts the line through the mean point. For example, m = 2 with mean day 1 and mean
        // value 3 gives c = 3 − 2 × 1 = 1.
        c = dateTimeOffsetValues.Average(k => k.Value) - (m * dateTimeOffsetValues.Average(k => k.DaysSinceTheEpoch));

        // R² is 1 minus the residual sum over the total sum. If all values are equal, the total is
        // zero and the result is not finite.
        rSquaredPercent = 100.0 * (1.0 - (GetSumOfSquaresResidual(dateTimeOffsetValues, m, c) / GetSumOfSquares(dateTimeOffsetValues)));
    }

    private static double GetSumOfSquaresResidual(List<DateTimeOffsetValue> dateTimeOffsetValues, double m, double c)
    {
        return dateTimeOffsetValues.Select(dv =>
        {
            var predicted = m * dv.DaysSinceTheEpoch + c;
            var residual = dv.Value - predicted;
            return residual * residual;
        }).Sum();
    }

    private static double GetSumOfSquares(List<DateTimeOffsetValue> dateTimeOffsetValues)
    {
        var mean = dateTimeOffsetValues.Average(dv => dv.Value);
        return dateTimeOffsetValues.Select(dv =>
        {
            var deviation = dv.Value - mean;
            return deviation * deviation;
        }).Sum();
    }
}
