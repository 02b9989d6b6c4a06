/*
 * Links a session, a question and one of that question's answer options. IsSelected records
 * whether the candidate chose that option, so a row can also stand for an option the candidate
 * left unchosen.
 */
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    public class CertificationSessionAnswer : IdentifiedItem
    {
        [Comment("Foreign key reference to the Certification Session this answer was recorded in")]
        public int CertificationSessionId { get; set; }

        [Comment("Foreign key reference to the Certification Question being answered")]
        public int CertificationQuestionId { get; set; }

        [Comment("Foreign key reference to the Certification Answer Option this record represents")]
        public int CertificationAnswerOptionId { get; set; }

        [Comment("Indicates whether the candidate selected this answer option for the question")]
        public bool IsSelected { get; set; }

        #region Relationships
        /// <summary>
        /// These navigations are not virtual, so they are filled only when loaded eagerly or
        /// explicitly.
        /// </summary>
        public CertificationSession Session { get; set; }
        public CertificationQuestion Question { get; set; }
        public CertificationAnswerOption AnswerOption { get; set; }
        #endregion
    }
}
