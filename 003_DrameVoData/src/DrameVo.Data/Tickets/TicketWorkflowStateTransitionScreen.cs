using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents a reusable screen displayed to users when they perform the state transition that references it, defining the form fields the user must complete
    /// </summary>
    public class TicketWorkflowStateTransitionScreen : NamedItem
    {
        /// <summary>
        /// Parameterless constructor for serialization/deserialization
        /// </summary>
        public TicketWorkflowStateTransitionScreen() : base()
        {
            // A screen is reusable, so many transitions can share it through TransitionScreenId.
            // Changing its fields or IsRequired changes the form for every one of those
            // transitions.
            Transitions = new List<TicketWorkflowStateTransition>();
            // This collection carries no ordering of its own. Sort by DisplayOrder before
            // rendering, since lower values are shown first. Fields with equal DisplayOrder have
            // no defined order between them.
            Fields = new List<TicketWorkflowStateTransitionScreenField>();
        }

        /// <summary>
        /// Foreign key reference to the TicketWorkflow that owns this reusable transition screen
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflow that owns this reusable transition screen")]
        [Required]
        public int TicketWorkflowId { get; set; }

        /// <summary>
        /// Whether the user must complete this screen before the transition it is attached to can be completed
        /// </summary>
        [Comment("Whether the user must complete this screen before the transition it is attached to can be completed")]
        public bool IsRequired { get; set; }

        /// <summary>
        /// JSON document describing this screen's layout and additional configuration, rendered when the screen is shown to the user
        /// </summary>
        [Comment("JSON document describing this screen's layout and additional configuration, rendered when the screen is shown to the user")]
        public JsonDocument? ScreenContent { get; set; }

        #region Navigation Properties
        /// <summary>
        /// Navigation property to the parent TicketWorkflow this screen belongs to
        /// </summary>
        public virtual TicketWorkflow? Workflow { get; set; }

        /// <summary>
        /// Navigation property to all state transitions that show this screen
        /// </summary>
        public virtual ICollection<TicketWorkflowStateTransition> Transitions { get; set; }

        /// <summary>
        /// Navigation property to the individual fields displayed on this screen
        /// </summary>
        public virtual ICollection<TicketWorkflowStateTransitionScreenField> Fields { get; set; }
        #endregion Navigation Properties
    }
}
