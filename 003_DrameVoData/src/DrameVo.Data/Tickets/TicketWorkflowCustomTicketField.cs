using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents a user-defined custom field that can be attached to tickets within a workflow
    /// </summary>
    public class TicketWorkflowCustomTicketField : NamedItem
    {
        /// <summary>
        /// Parameterless constructor for serialization/deserialization
        /// </summary>
        public TicketWorkflowCustomTicketField() : base()
        {
            // A collection expression targeting ICollection<T> produces a List<T>, so this behaves
            // like the list initialisers in the other entities. It holds the screen fields whose
            // CustomFieldId points at this definition, and a field may appear on several screens.
            // If the definition is removed or its FieldType changes, those screens are affected.
            ScreenFields = [];
        }

        /// <summary>
        /// Foreign key reference to the TicketWorkflow that defines this custom field
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflow that defines this custom field")]
        [Required]
        public int TicketWorkflowId { get; set; }

        /// <summary>
        /// Data type of this custom field (e.g. text, number, date) determining how its value is stored and rendered
        /// </summary>
        [Comment("Data type of this custom field (e.g. text, number, date) determining how its value is stored and rendered")]
        [Required]
        public TicketWorkflowCustomFieldType FieldType { get; set; }

        /// <summary>
        /// Indicates whether this custom field must be populated when creating or editing a ticket
        /// </summary>
        [Comment("Indicates whether this custom field must be populated when creating or editing a ticket")]
        public bool IsRequired { get; set; }

        /// <summary>
        /// Indicates whether this custom field accepts multiple values rather than a single value
        /// </summary>
        [Comment("Indicates whether this custom field accepts multiple values rather than a single value")]
        public bool IsMultiValue { get; set; }

        /// <summary>
        /// JSON configuration defining validation constraints applied to values entered for this custom field
        /// </summary>
        [Comment("JSON configuration defining validation constraints applied to values entered for this custom field")]
        public JsonDocument? ValidationRules { get; set; }

        /// <summary>
        /// Default value pre-populated for this custom field when a new ticket is created
        /// </summary>
        [Comment("Default value pre-populated for this custom field when a new ticket is created")]
        [StringLength(500)]
        public string? DefaultValue { get; set; }

        #region Navigation Properties
        /// <summary>
        /// Navigation property to the TicketWorkflow that defines this custom field
        /// </summary>
        public virtual TicketWorkflow? Workflow { get; set; }

        /// <summary>
        /// Navigation property to the screen field definitions that reference this custom field
        /// </summary>
        public virtual ICollection<TicketWorkflowStateTransitionScreenField> ScreenFields { get; set; }
        #endregion Navigation Properties
    }
}
