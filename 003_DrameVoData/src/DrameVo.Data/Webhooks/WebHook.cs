using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using DrameVo.Data.Attributes;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents a webhook in the system.<br />
    /// Implements <see cref="NamedItem" />.
    /// </summary>
    /// <seealso cref="DrameVo.Data.NamedItem" />
    public class WebHook : NamedItem
    {
        #region Database Properties
        /// <summary>
        /// Foreign key reference to the owning tenant (webhooks are tenant-scoped)
        /// </summary>
        [Comment("Foreign key reference to the owning tenant (webhooks are tenant-scoped)")]
        public int TenantId { get; set; }

        /// <summary>
        /// When false, the trigger endpoint records calls but does not process them
        /// </summary>
        [Comment("When false, the trigger endpoint records calls but does not process them")]
        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// One-way hash of the webhook shared secret (rotatable); never stores or returns the plaintext
        /// </summary>
        [Comment("One-way hash of the webhook shared secret (rotatable); never stores or returns the plaintext")]
        [RedactAuditing]
        [Display(Name = "SharedSecret", Description = "The auto-generated shared secret used to authenticate incoming calls")]
        public string? SharedSecret { get; set; }
        #endregion Database Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="WebHook"/> class.
        /// </summary>
        public WebHook() : base()
        {
        }

        /// <summary>
        /// Gets or sets the tenant.
        /// </summary>
        /// <value>
        /// The tenant.
        /// </value>
        public virtual Tenant? Tenant { get; set; }

        /// <summary>
        /// Gets or sets the webhook calls.
        /// </summary>
        /// <value>
        /// The webhook calls.
        /// </value>
        public virtual ICollection<WebhookCall>? WebhookCalls { get; set; }

        /// <summary>
        /// Gets or sets the routing rules that make up this webhook's ordered pipeline.
        /// </summary>
        /// <value>
        /// The routing rules.
        /// </value>
        public virtual ICollection<RoutingRule>? RoutingRules { get; set; }
    }
}
