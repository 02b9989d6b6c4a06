using System;
using System.Runtime.Serialization;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents web token.
    /// </summary>
    [DataContract]
    public class WebToken
    {
        /// <summary>
        /// Gets or sets the access token.
        /// </summary>
        /// <value>
        /// The access token.
        /// </value>
        [DataMember(Name = "access_token")]
        public string AccessToken { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the refresh token.
        /// </summary>
        /// <value>
        /// The refresh token.
        /// </value>
        [DataMember(Name = "refresh_token")]
        public string RefreshToken { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the type of the token.
        /// </summary>
        /// <value>
        /// The type of the token.
        /// </value>
        [DataMember(Name = "token_type")]
        public string TokenType { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the expires in timespan in seconds.
        /// </summary>
        /// <value>
        /// The expires in seconds.
        /// </value>
        [DataMember(Name = "expires_in")]
        public int ExpiresIn { get; set; }

        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        /// <value>
        /// The creation date.
        /// </value>
        public DateTime? Created { get; set; }

        /// <summary>
        /// Gets whether the web token has expired.
        /// </summary>
        /// <value>
        /// The has expired.
        /// </value>
        public bool HasExpired => (Created != null) ? (Created.Value.AddSeconds(ExpiresIn) < DateTime.UtcNow) : true;
    }
}
