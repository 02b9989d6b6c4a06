namespace DrameVo.Data.Extensions;

public static class MathExtensions
{
    /// <summary>
    /// Returns mean(A·B) − mean(A)·mean(B), the population covariance of A and B. It enumerates the
    /// sequence three times.
    /// </summary>
    public static double Variance<T>(this IEnumerable<T> array, Func<T, double> A, Func<T, double> B)
    {
        return array.Average(p => A(p) * B(p)) - array.Average(p => A(p)) * array.Average(p => B(p));
    }

    /// <summary>
    /// Linear interpolation (R-7, Excel-compatible)
    /// Method to calculate percentile in a list of values
    /// </summary>
    /// <param name="array">List of values</param>
    /// <param name="percentile">Value between 0 - 100</param>
    /// <returns></returns>
    public static double Percentile(this List<double> array, double percentile)
    {
        ArgumentNullException.ThrowIfNull(array, nameof(array));
        // Sorts the caller's list in place.
        array.Sort();

        percentile /= 100d;

        if (percentile < 0 || percentile > 1)
        {
            throw new ArgumentException("percentile must be between 0 and 100.");
        }

        var n = array.Count;
        // Example: 5 values at percentile 90 give rank 3.6, so the result is v[3] + 0.6·(v[4] −
        // v[3]).
        var scaledRank = percentile * (n - 1);
        var lower = (int)scaledRank;
        var frac = scaledRank - lower;

        var vLower = array[lower];
        // At 100 the rank is n − 1, which has no upper neighbour.
        if (lower >= n - 1)
        {
            return vLower;
        }

        var vUpper = array[lower + 1];
        return vLower + (vUpper - vLower) * frac;
    }
}
