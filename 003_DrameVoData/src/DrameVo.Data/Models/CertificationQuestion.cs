/*
 * Models one question within a certification topic: its HTML text, question type, optional help
 * link and answer options. The Topic navigation pairs with CertificationTopicId. AnswerOptions is
 * the other side of CertificationAnswerOption.CertificationQuestion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    public class CertificationQuestion : NamedItem
    {
        [Comment("Foreign key reference to the Certification Topic this question belongs to")]
        public int CertificationTopicId { get; set; }

        [Comment("HTML-formatted text of the question, shown to the candidate")]
        public string DescriptionHtml { get; set; }

        [Comment("The type of question, determining how it is presented and answered (e.g. single choice, multiple choice)")]
        public CertificationQuestionType QuestionType { get; set; }

        [Comment("Optional URL to supporting documentation or help content for this question")]
        public string? HelpUrl { get; set; }

        [Comment("A globally unique identifier used for exporting and importing certifications (see RM-12379)")]
        public Guid? GlobalId { get; set; }

        #region Relationships
        public virtual CertificationTopic Topic { get; set; }
        /// <summary>
        /// This collection is not initialised here, so it is null on a newly constructed question
        /// until it is assigned or loaded by EF Core.
        /// </summary>
        public virtual ICollection<CertificationAnswerOption> AnswerOptions { get; set; }
        #endregion
    }
}
