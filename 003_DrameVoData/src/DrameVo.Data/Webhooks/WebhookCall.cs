using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents an inbound webhook call made against a <see cref="WebHook"/><br />
    /// Implements <see cref="IdentifiedItem" />.
    /// </summary>
    /// <seealso cref="DrameVo.Data.IdentifiedItem" />
    public class WebhookCall : IdentifiedItem
    {
        #region Database Properties
        /// <summary>
        /// Foreign key reference to the WebHook that was called
        /// </summary>
        [Comment("Foreign key reference to the WebHook that was called")]
        public int WebHookId { get; set; }

        /// <summary>
        /// The remote IP address the call arrived from, when available
        /// </summary>
        [Comment("The remote IP address the call arrived from, when available")]
        public string? SourceIpAddress { get; set; }

        /// <summary>
        /// The raw request body as received (may be non-JSON); stored for audit
        /// </summary>
        [Comment("The raw request body as received (may be non-JSON); stored for audit")]
        public string? PayloadJson { get; set; }

        /// <summary>
        /// True when the supplied secret authenticated successfully
        /// </summary>
        [Comment("True when the supplied secret authenticated successfully")]
        public bool SecretValid { get; set; }

        /// <summary>
        /// True when the request body parsed as valid JSON
        /// </summary>
        [Comment("True when the request body parsed as valid JSON")]
        public bool JsonValid { get; set; }

        /// <summary>
        /// True when the call was authenticated, valid, and handed to the rules pipeline
        /// </summary>
        [Comment("True when the call was authenticated, valid, and handed to the rules pipeline")]
        public bool Processed { get; set; }

        /// <summary>
        /// The processing outcome as JSON (matched rule, forwarded target); null until processed
        /// </summary>
        [Comment("The processing outcome as JSON (matched rule, forwarded target); null until processed")]
        public string? OutcomeJson { get; set; }

        /// <summary>
        /// The rejection or processing error message, if any
        /// </summary>
        [Comment("The rejection or processing error message, if any")]
        public string? Error { get; set; }
        #endregion Database Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="WebhookCall"/> class.
        /// </summary>
        public WebhookCall() : base()
        {
        }

        /// <summary>
        /// Gets or sets the web hook.
        /// </summary>
        /// <value>
        /// The web hook.
        /// </value>
        public virtual WebHook? WebHook { get; set; }
    }
}
