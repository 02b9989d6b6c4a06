namespace DrameVo.Data;

/// <summary>
/// The credentials an IExecutableJob uses to call the DrameVo API.
/// </summary>
public class DrameVoClientCredentials
{
}
