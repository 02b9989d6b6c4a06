/*
 * Two constant strings: a mail domain and a systems address in that domain.
 */
namespace DrameVo.Data.Constants;

public static class EmailConstants
{
    public const string MisaTecDomain = "misatec.com";

    public const string MisaTecSystemsEmail = "systems@misatec.com";
}
