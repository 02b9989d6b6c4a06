/*
 * Holds the optional IDs of the batch jobs before and after one.
 */
namespace DrameVo.Data.Models;

public class ChainSnapshotModel
{
    public int? PreviousBatchJobId { get; set; }
    public int? NextBatchJobId { get; set; }
}
