/*
 * Turns ExecutionResult states into lifecycle checks and display values. HasFinished sorts each
 * state into terminal or not. HasStarted and IsRunning build on the IHasExecutionResult overload,
 * so changing its table changes them too. IconClass, FontAwesome6IconClass and BootstrapColour map
 * a state to CSS class strings or a colour pair, and BootstrapColourHexNoHash reuses
 * BootstrapColour's hex. Values with no case of their own fall to defaults: not finished, a
 * spinner and the info colour.
 */
using DrameVo.Data.Interfaces;

namespace DrameVo.Data.Extensions
{
    public static class ExecutionResultExtensions
    {
        /// <summary>
        /// Cancelled, MacroError, Success, SystemError, Warning, WorkerStopped and Stopped are
        /// terminal, and anything else, including values with no case, counts as not finished. The
        /// IHasExecutionResult overload repeats this table, so the two must be edited together.
        /// </summary>
        public static bool HasFinished(this ExecutionResult executionResult)
        {
            return executionResult switch
            {
                ExecutionResult.Cancelled => true,
                ExecutionResult.MacroError => true,
                ExecutionResult.NeverRun => false,
                ExecutionResult.Pending => false,
                ExecutionResult.Paused => false,
                ExecutionResult.Running => false,
                ExecutionResult.Success => true,
                ExecutionResult.SystemError => true,
                ExecutionResult.Unknown => false,
                ExecutionResult.Warning => true,
                ExecutionResult.WorkerStopped => true,
                ExecutionResult.Stopped => true,
                ExecutionResult.Deferred => false,
                _ => false,
            };
        }

        /// <summary>
        /// Same table as the ExecutionResult overload, applied to the object's ExecutionResult.
        /// </summary>
        public static bool HasFinished(this IHasExecutionResult iHasExecutionResult)
        {
            return iHasExecutionResult.ExecutionResult switch
            {
                ExecutionResult.Cancelled => true,
                ExecutionResult.MacroError => true,
                ExecutionResult.NeverRun => false,
                ExecutionResult.Pending => false,
                ExecutionResult.Paused => false,
                ExecutionResult.Running => false,
                ExecutionResult.Success => true,
                ExecutionResult.SystemError => true,
                ExecutionResult.Unknown => false,
                ExecutionResult.Warning => true,
                ExecutionResult.WorkerStopped => true,
                ExecutionResult.Stopped => true,
                ExecutionResult.Deferred => false,
                _ => false,
            };
        }

        /// <summary>
        /// True for any finished state, or for any state other than NeverRun, Unknown and Pending.
        /// For example, Paused and Deferred count as started but Pending does not.
        /// </summary>
        public static bool HasStarted(this IHasExecutionResult iHasExecutionResult)
        {
            return iHasExecutionResult.HasFinished() || (iHasExecutionResult.ExecutionResult != ExecutionResult.NeverRun && iHasExecutionResult.ExecutionResult != ExecutionResult.Unknown && iHasExecutionResult.ExecutionResult != ExecutionResult.Pending);
        }

        /// <summary>
        /// Only the negation of HasFinished, so NeverRun, Pending and Unknown also report as
        /// running.
        /// </summary>
        public static bool IsRunning(this IHasExecutionResult iHasExecutionResult)
        {
            return !iHasExecutionResult.HasFinished();
        }

        /// <summary>
        /// Narrower than IsRunning: only Running and Pending qualify, so Paused or Deferred return
        /// false here.
        /// </summary>
        public static bool IsIncomplete(this IHasExecutionResult iHasExecutionResult)
        {
            return iHasExecutionResult.ExecutionResult == ExecutionResult.Running || iHasExecutionResult.ExecutionResult == ExecutionResult.Pending;
        }

        /// <summary>
        /// Only Success, MacroError and Warning let a chained schedule go ahead; SystemError,
        /// Cancelled, Stopped and every other state block it.
        /// </summary>
        public static bool ChainedScheduleCanRun(this ExecutionResult executionResult)
        {
            return executionResult == ExecutionResult.Success || executionResult == ExecutionResult.MacroError || executionResult == ExecutionResult.Warning;
        }

        public static string IconClass(this ExecutionResult executionResult)
        {
            // Running and Pending get spinner classes rather than icons, and so does the default,
            // so a value with no case looks busy.
            return executionResult switch
            {
                ExecutionResult.Unknown => "fa fa-fw fa-question-circle",
                ExecutionResult.Success => "fa fa-fw fa-check-circle",
                ExecutionResult.MacroError => "fa fa-fw fa-exclamation-circle",
                ExecutionResult.WorkerStopped => "fa fa-fw fa-exclamation-triangle",
                ExecutionResult.Running => "spinner-border spinner-border-sm",
                ExecutionResult.Warning => "fa fa-fw fa-exclamation",
                ExecutionResult.NeverRun => "fa fa-fw fa-ban",
                ExecutionResult.Cancelled => "fa fa-fw fa-times",
                ExecutionResult.Pending => "spinner-grow spinner-grow-sm",
                ExecutionResult.Paused => "fa fa-fw fa-pause-circle",
                ExecutionResult.SystemError => "fa fa-fw fa-exclamation-triangle",
                ExecutionResult.Stopped => "fas fa-fw fa-solid fa-octagon",
                ExecutionResult.Deferred => "fa fa-fw fa-hourglass-end",
                _ => "spinner-border spinner-border-sm",
            };
        }

        /// <summary>
        /// style is inserted into each icon class, so the default gives "fa-fw fa-solid
        /// fa-circle-check" for Success. Running, Pending and the default ignore style, and Warning
        /// shares Success's icon.
        /// </summary>
        public static string FontAwesome6IconClass(this ExecutionResult executionResult, string style = "fa-solid")
        {
            return executionResult switch
            {
                ExecutionResult.Unknown => $"fa-fw {style} fa-circle-question",
                ExecutionResult.Success => $"fa-fw {style} fa-circle-check",
                ExecutionResult.MacroError => $"fa-fw {style} fa-circle-exclamation",
                ExecutionResult.WorkerStopped => $"fa-fw {style} fa-circle-minus",
                ExecutionResult.Running => "spinner-border spinner-border-sm",
                ExecutionResult.Warning => $"fa-fw {style} fa-circle-check",
                ExecutionResult.NeverRun => $"fa-fw {style} fa-ban",
                ExecutionResult.Cancelled => $"fa-fw {style} fa-circle-xmark",
                ExecutionResult.Pending => $"spinner-grow spinner-grow-sm",
                ExecutionResult.Paused => $"fa-fw {style} fa-circle-pause",
                ExecutionResult.SystemError => $"fa-fw {style} fa-circle-bolt",
                ExecutionResult.Stopped => $"fa-fw {style} fa-circle-stop",
                ExecutionResult.Deferred => $"fa-fw {style} fa-circle-d",
                _ => "spinner-border spinner-border-sm",
            };
        }

        /// <summary>
        /// Item1 is a Bootstrap contextual name and Item2 a hex colour with a leading '#'. Deferred
        /// and Stopped use "info" with their own hex values.
        /// </summary>
        public static (string, string) BootstrapColour(this ExecutionResult executionResult)
        {
            return executionResult switch
            {
                ExecutionResult.Cancelled => ("info", "#17a2b8"),
                ExecutionResult.Deferred => ("info", "#808080"),
                ExecutionResult.MacroError => ("danger", "#ff4500"),
                ExecutionResult.NeverRun => ("secondary", "#6c757d"),
                ExecutionResult.Paused => ("info", "#17a2b8"),
                ExecutionResult.Pending => ("info", "#17a2b8"),
                ExecutionResult.Running => ("primary", "#007bff"),
                ExecutionResult.WorkerStopped => ("info", "#17a2b8"),
                ExecutionResult.Success => ("success", "#28a745"),
                ExecutionResult.SystemError => ("danger", "#8b0000"),
                ExecutionResult.Unknown => ("info", "#17a2b8"),
                ExecutionResult.Warning => ("warning", "#ffc107"),
                ExecutionResult.Stopped => ("info", "#8766FF"),
                _ => ("info", "#17a2b8")
            };
        }

        /// <summary>
        /// Success gives "28a745". Trim strips '#' from both ends of the string.
        /// </summary>
        public static string BootstrapColourHexNoHash(this ExecutionResult executionResult)
        {
            return executionResult.BootstrapColour().Item2.Trim('#');
        }
    }
}
