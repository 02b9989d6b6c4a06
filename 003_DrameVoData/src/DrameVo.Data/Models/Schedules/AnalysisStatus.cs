/*
 * Analysis verdict: OK, Warning, Alert or Inconclusive, implicitly numbered 0 to 3.
 */
namespace DrameVo.Data.Models.Schedules;

public enum AnalysisStatus
{
    OK,
    Warning,
    Alert,
    Inconclusive
}
