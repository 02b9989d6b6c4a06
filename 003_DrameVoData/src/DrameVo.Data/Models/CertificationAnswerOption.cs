/*
 * Represents one selectable answer to a certification question. It carries a correctness flag and
 * points back to its question through CertificationQuestionId and the CertificationQuestion
 * navigation.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    public class CertificationAnswerOption : IdentifiedItem
    {
        [Comment("Foreign key reference to the Certification Question this answer option belongs to")]
        public int CertificationQuestionId { get; set; }

        [Comment("HTML-formatted text of this answer option, shown to the candidate")]
        public string DescriptionHtml { get; set; }

        /// <summary>
        /// Nothing in this entity limits how many options of one question are marked correct.
        /// </summary>
        [Comment("Indicates whether this answer option is a correct answer for the parent question")]
        public bool IsCorrect { get; set; }

        [Comment("A globally unique identifier used for exporting and importing certifications (see RM-12379)")]
        public Guid? GlobalId { get; set; }

        #region Relationships
        public virtual CertificationQuestion CertificationQuestion { get; set; }
        #endregion
    }
}
