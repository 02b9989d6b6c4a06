using DrameVo.Api.Shared;

namespace DrameVo.Api;

/// <summary>
/// Checks <see cref="DrameVoClientOptions"/> before a <see cref="DrameVoClient"/> is made with them
/// </summary>
public static class Configuration
{
    /// <summary>
    /// Checks that the options hold what the chosen <see cref="AuthMechanism"/> needs.
    /// </summary>
    /// <exception cref="ArgumentException">Thrown when a needed option is missing or the mechanism is not supported.</exception>
    public static void Validate(DrameVoClientOptions drameVoClientOptions)
    {
        ArgumentNullException.ThrowIfNull(drameVoClientOptions);

        // Whitespace-only values count as missing. Any AuthMechanism not listed here, including
        // one added later, is rejected by the default case.
        switch (drameVoClientOptions.AuthMechanism)
        {
            // Both token versions need the same two options.
            case AuthMechanism.V1Token:
            case AuthMechanism.V2Token:
                Require(drameVoClientOptions.ApiTokenName, nameof(drameVoClientOptions.ApiTokenName), drameVoClientOptions.AuthMechanism);
                Require(drameVoClientOptions.ApiTokenKey, nameof(drameVoClientOptions.ApiTokenKey), drameVoClientOptions.AuthMechanism);
                break;
            case AuthMechanism.V2UserPass:
                Require(drameVoClientOptions.Username, nameof(drameVoClientOptions.Username), drameVoClientOptions.AuthMechanism);
                Require(drameVoClientOptions.Password, nameof(drameVoClientOptions.Password), drameVoClientOptions.AuthMechanism);
                break;
            case AuthMechanism.Jwt:
                Require(drameVoClientOptions.AccessToken, nameof(drameVoClientOptions.AccessToken), drameVoClientOptions.AuthMechanism);
                break;
            // Anonymous needs no credentials.
            case AuthMechanism.Anonymous:
                break;
            default:
                throw new ArgumentException($"Unsupported {nameof(drameVoClientOptions.AuthMechanism)} {drameVoClientOptions.AuthMechanism}", nameof(drameVoClientOptions));
        }
    }

    private static void Require(string? value, string optionName, AuthMechanism authMechanism)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            // ParamName is the options type name, not the property; the property is named in the
            // message.
            throw new ArgumentException($"{optionName} must be set when {nameof(DrameVoClientOptions.AuthMechanism)} is {authMechanism}.", nameof(DrameVoClientOptions));
        }
    }
}
