/*
 * Defines a certification as an EF Core entity. It holds the time limit, pass mark and cooldown
 * that govern a candidate's session, an optional window for starting new sessions, and the topics
 * and sessions that belong to it. Data-annotation validation checks the Range bounds on the three
 * numeric rules; the property setters accept any integer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    public class Certification : NamedItem
    {
        [Comment("HTML-formatted description of the certification, shown to candidates before they start a session")]
        public string? DescriptionHtml { get; set; }

        /// <summary>
        /// The range is inclusive: 1 and 240 are accepted, while 0 and 241 are rejected.
        /// </summary>
        [Comment("The maximum time in minutes a candidate is permitted to spend on a certification session")]
        [Range(1, 240, ErrorMessage = "PermittedTimeMinutes must be between 1 and 240.")]
        public int PermittedTimeMinutes { get; set; }

        /// <summary>
        /// The range is inclusive, so 50 and 100 are accepted and 49 is rejected.
        /// </summary>
        [Comment("The minimum percentage score a candidate must achieve to pass the certification")]
        [Range(50, 100, ErrorMessage = "PassPercentage must be between 50 and 100.")]
        public int PassPercentage { get; set; }

        [Comment("The number of days a candidate must wait after a failed attempt before starting a new certification session")]
        [Range(1, 365, ErrorMessage = "CooldownDays must be between 1 and 365.")]
        public int CooldownDays { get; set; }

        /// <summary>
        /// The two window bounds are independent; either, both or neither may be set.
        /// </summary>
        [Comment("The UTC date and time from which new certification sessions are allowed to start; null if there is no lower bound")]
        public DateTime? NewSessionValidFromUtc { get; set; }

        [Comment("The UTC date and time after which new certification sessions are no longer allowed to start; null if there is no upper bound")]
        public DateTime? NewSessionValidToUtc { get; set; }

        [Comment("A globally unique identifier used for exporting and importing certifications (see RM-12379)")]
        public Guid? GlobalId { get; set; }

        [Comment("Foreign key reference to the Tenant this certification belongs to; null for Library certifications accessible to all tenants (see MS-23019)")]
        public int? TenantId { get; set; }

        #region Relationships
        public virtual Tenant? Tenant { get; set; }
        /// <summary>
        /// Neither collection is initialised here, so on a newly constructed instance they are null
        /// until assigned or loaded by EF Core.
        /// </summary>
        public virtual ICollection<CertificationTopic> Topics { get; set; }
        public virtual ICollection<CertificationSession> Sessions { get; set; }
        #endregion
    }
}
