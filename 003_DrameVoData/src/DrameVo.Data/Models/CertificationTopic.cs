/*
 * Groups questions under a certification. Each topic has a display position and a count of
 * questions to draw from it when a session is generated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    public class CertificationTopic : NamedItem
    {
        [Comment("Foreign key reference to the Certification this topic belongs to")]
        public int CertificationId { get; set; }

        [Comment("HTML-formatted description of the topic, shown to the candidate")]
        public string DescriptionHtml { get; set; }

        [Comment("The display order of this topic within its parent Certification")]
        [Range(0, int.MaxValue, ErrorMessage = "Position must be 0 or greater.")]
        public int Position { get; set; }

        [Comment("The number of questions to be drawn from this topic when a certification session is generated")]
        [Range(0, int.MaxValue, ErrorMessage = "QuestionCount must be 0 or greater.")]
        public int QuestionCount { get; set; }

        [Comment("A globally unique identifier used for exporting and importing certifications (see RM-12379)")]
        public Guid? GlobalId { get; set; }

        #region Relationships
        public virtual Certification Certification { get; set; }
        public virtual ICollection<CertificationQuestion> Questions { get; set; }
        #endregion
    }
}
