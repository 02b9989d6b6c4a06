/*
 * Runs a job asynchronously from named inputs, client credentials and a cancellation token.
 */
namespace DrameVo.Data.Interfaces;

public interface IExecutableJob
{
    Task ExecuteAsync(Job job, Dictionary<string, object> inputDictionary, DrameVoClientCredentials drameVoClientCredentials, CancellationToken cancellationToken);
}
