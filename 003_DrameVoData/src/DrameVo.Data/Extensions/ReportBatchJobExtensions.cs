/*
 * Uses DurationMs when it is set, otherwise the sum of the phase durations with missing phases as
 * 0. A total of zero or less becomes null, while phases of 100 and 250 give 350.
 */
namespace DrameVo.Data.Extensions;

public static class ReportBatchJobExtensions
{
    public static int? GetEffectiveDurationMs(this ReportBatchJob batchJob)
    {
        var total = batchJob.DurationMs ??
                    (batchJob.PreparationDurationMs ?? 0) +
                    (batchJob.InputFileTransferDurationMs ?? 0) +
                    (batchJob.ReportGenerationDurationMs ?? 0) +
                    (batchJob.OutputFileTransferDurationMs ?? 0) +
                    (batchJob.CleanupDurationMs ?? 0);
        return total > 0 ? total : null;
    }
}
