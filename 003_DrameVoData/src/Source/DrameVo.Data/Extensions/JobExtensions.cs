namespace DrameVo.Data.Extensions
{
    public static class JobExtensions
    {
        public static bool JobTypeConcurrencyShouldBeLimited(this Job job)
        {
            return job?.JobType switch
            {
                nameof(HtmlExecutableJob) or nameof(ReportBatchJobExecutableJob) or nameof(RmScriptExecutableJob) or nameof(DataMagicSyncExecutionJob) => true,
                _ => false,
            };
        }
    }
}
