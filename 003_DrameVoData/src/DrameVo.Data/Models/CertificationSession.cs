/*
 * Records one person's attempt at a certification: the grade, when it was awarded, when it
 * expires, the score, and the answers recorded. Its navigation properties are not virtual, unlike
 * those on Certification and its topics, so lazy-loading proxies cannot fill them; they are
 * populated only by eager or explicit loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    public class CertificationSession : IdentifiedItem
    {
        [Comment("Foreign key reference to the Person taking this certification session")]
        public int PersonId { get; set; }

        [Comment("Foreign key reference to the Certification being attempted in this session")]
        public int CertificationId { get; set; }

        [Comment("The grade/outcome awarded for this certification session (e.g. Pass, Fail, In Progress)")]
        public CertificationGrade Grade { get; set; }

        /// <summary>
        /// DateTimeOffset stores an offset as well, so the value holds whatever offset it was
        /// assigned with; the Utc in the name is not enforced here.
        /// </summary>
        [Comment("The UTC date and time at which the grade for this session was awarded")]
        public DateTimeOffset? GradeAwardedDateTimeUtc { get; set; }

        [Comment("The UTC date and time this certification session's award expires, 2 years after the pass date (see RM-15719)")]
        public DateTimeOffset? ExpiryDateTimeUtc { get; set; }

        /// <summary>
        /// Score is nullable, so a session can exist without a score.
        /// </summary>
        [Comment("The percentage score achieved by the candidate in this session")]
        public double? Score { get; set; }

        #region Relationships
        public Certification Certification { get; set; }
        public Person Person { get; set; }
        public ICollection<CertificationSessionAnswer> Answers { get; set; }
        #endregion
    }
}
