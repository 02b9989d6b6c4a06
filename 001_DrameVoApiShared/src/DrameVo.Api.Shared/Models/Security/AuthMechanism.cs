namespace DrameVo.Api.Shared;

/// <summary>
/// Values are implicit from 0, so inserting a member shifts every later value; Unknown is the
/// default.
/// </summary>
public enum AuthMechanism
{
    /// <summary>
    /// Undefined Authentication type / method
    /// </summary>
    Unknown,

    /// <summary>
    /// User Authenticated via V1 Token
    /// </summary>
    V1Token,

    /// <summary>
    /// User Authenticated via V2 Jwt Token
    /// </summary>
    V2Token,

    /// <summary>
    /// User Authenticated via User and Pass in Request Header using v2 api/v2/auth/authenticate route).
    /// </summary>
    V2UserPass,

    /// <summary>
    /// User Authenticated via Jwt
    /// </summary>
    Jwt,

    /// <summary>
    /// User not authenticated
    /// </summary>
    Anonymous
}
