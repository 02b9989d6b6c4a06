/*
 * Holds constant warning and alert percentages for schedule run analysis, grouped by metric. In
 * every group the alert percentage is above the warning one, for example 150 against 75 for
 * StartDelay. Only StartDelay, Duration and MacroErrorRate add absolute filter constants, and
 * MacroErrorRate alone has a fractional one, 0.1.
 */
namespace DrameVo.Data.Models.Schedules;

public static class ScheduleRunAnalysisThresholds
{
    public static class StartDelay
    {
        public const int WarnPercentage = 75;
        public const int AlertPercentage = 150;
        public const int AbsoluteFilterMs = 3000;
    }

    public static class Duration
    {
        public const int WarnPercentage = 50;
        public const int AlertPercentage = 100;
        public const int AbsoluteFilterMs = 5000;
    }

    public static class MacroErrorRate
    {
        public const int WarnPercentage = 10;
        public const int AlertPercentage = 50;
        public const int AbsoluteErrorDeltaFilter = 5;
        public const double AbsolutePercentagePointFilter = 0.1;
    }

    public static class Counts
    {
        public const int WarnPercentage = 10;
        public const int AlertPercentage = 50;
    }

    public static class ReportJobs
    {
        public const int WarnPercentage = 1;
        public const int AlertPercentage = 50;
    }
}
