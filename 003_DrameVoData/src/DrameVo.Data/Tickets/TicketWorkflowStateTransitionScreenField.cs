using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents a single field displayed on a reusable TicketWorkflowStateTransitionScreen, either a standard ticket field or a referenced custom field
    /// </summary>
    public class TicketWorkflowStateTransitionScreenField : NamedItem
    {
        /// <summary>
        /// Parameterless constructor for serialization/deserialization
        /// </summary>
        public TicketWorkflowStateTransitionScreenField() : base()
        {
        }

        /// <summary>
        /// Foreign key reference to the TicketWorkflowStateTransitionScreen this field is displayed on
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflowStateTransitionScreen this field is displayed on")]
        [Required]
        public int TicketWorkflowStateTransitionScreenId { get; set; }

        /// <summary>
        /// Position of this field on the screen relative to other fields, with lower values displayed first
        /// </summary>
        [Comment("Position of this field on the screen relative to other fields, with lower values displayed first")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Whether this field represents a standard ticket field or a custom field defined via CustomFieldId
        /// </summary>
        [Comment("Whether this field represents a standard ticket field or a custom field defined via CustomFieldId")]
        [Required]
        public TicketWorkflowStateTransitionFieldType FieldType { get; set; }

        /// <summary>
        /// Foreign key reference to the TicketWorkflowCustomTicketField definition used when FieldType is Custom
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflowCustomTicketField definition used when FieldType is Custom")]
        public int? CustomFieldId { get; set; }

        /// <summary>
        /// Whether a value must be supplied for this field before the transition can be completed
        /// </summary>
        [Comment("Whether a value must be supplied for this field before the transition can be completed")]
        public bool IsRequired { get; set; }

        /// <summary>
        /// Whether this field is displayed for information only and cannot be edited during the transition
        /// </summary>
        [Comment("Whether this field is displayed for information only and cannot be edited during the transition")]
        public bool IsReadonly { get; set; }

        #region Navigation Properties
        /// <summary>
        /// Navigation property to the parent TicketWorkflowStateTransitionScreen this field belongs to
        /// </summary>
        public virtual TicketWorkflowStateTransitionScreen? TransitionScreen { get; set; }

        /// <summary>
        /// Navigation property to the custom field definition used when FieldType is Custom
        /// </summary>
        public virtual TicketWorkflowCustomTicketField? CustomField { get; set; }
        #endregion Navigation Properties
    }
}
