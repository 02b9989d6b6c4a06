/*
 * Immutable per-topic result holding correct and total counts and their percentage.
 */
namespace DrameVo.Data
{
    public record CertificationTopicScore(
        int TopicId,
        string TopicName,
        int CorrectCount,
        int TotalCount,
        double ScorePercentage);
}
