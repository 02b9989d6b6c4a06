/*
 * True only when the job's JobType string equals one of four listed JobType names; a null job or
 * any other value gives false.
 */
namespace DrameVo.Data.Extensions
{
    public static class JobExtensions
    {
        public static bool JobTypeConcurrencyShouldBeLimited(this Job job)
        {
            return job?.JobType switch
            {
                nameof(JobType.HtmlExecutableJob) or nameof(JobType.ReportBatchJobExecutableJob) or nameof(JobType.RmScriptExecutableJob) or nameof(JobType.DataMagicSyncExecutionJob) => true,
                _ => false,
            };
        }
    }
}
