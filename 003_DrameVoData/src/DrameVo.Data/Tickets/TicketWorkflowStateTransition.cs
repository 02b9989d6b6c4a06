using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents a transition rule between two states in a ticket workflow, defining how a ticket moves from one state to another
    /// </summary>
    public class TicketWorkflowStateTransition : NamedItem
    {
        /// <summary>
        /// Foreign key reference to the TicketWorkflow that this state transition rule belongs to
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflow that this state transition rule belongs to")]
        [Required]
        public int TicketWorkflowId { get; set; }

        /// <summary>
        /// Foreign key reference to the TicketWorkflowState this transition originates from
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflowState this transition originates from")]
        [Required]
        public int FromStateId { get; set; }

        /// <summary>
        /// Foreign key reference to the TicketWorkflowState this transition leads to
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflowState this transition leads to")]
        [Required]
        public int ToStateId { get; set; }

        /// <summary>
        /// Foreign key reference to the optional TicketWorkflowStateTransitionScreen shown to the user before this transition completes
        /// </summary>
        [Comment("Foreign key reference to the optional TicketWorkflowStateTransitionScreen shown to the user before this transition completes")]
        public int? TransitionScreenId { get; set; }

        #region Database Properties
        /// <summary>
        /// Diagram connector attachment point on the source state box where the transition line starts
        /// </summary>
        [Comment("Diagram connector attachment point on the source state box where the transition line starts")]
        public StateBoxHandlePosition StartHandle { get; set; } = StateBoxHandlePosition.RightMiddle;

        /// <summary>
        /// Diagram connector attachment point on the target state box where the transition line ends
        /// </summary>
        [Comment("Diagram connector attachment point on the target state box where the transition line ends")]
        public StateBoxHandlePosition EndHandle { get; set; } = StateBoxHandlePosition.LeftMiddle;
        #endregion Database Properties

        #region Navigation Properties
        /// <summary>
        /// Navigation property to the parent TicketWorkflow this transition belongs to
        /// </summary>
        public virtual TicketWorkflow? Workflow { get; set; }

        /// <summary>
        /// Navigation property to the state this transition originates from
        /// </summary>
        public virtual TicketWorkflowState? FromState { get; set; }

        /// <summary>
        /// Navigation property to the state this transition leads to
        /// </summary>
        public virtual TicketWorkflowState? ToState { get; set; }

        /// <summary>
        /// Navigation property to the optional transition screen shown to the user before this transition completes
        /// </summary>
        public virtual TicketWorkflowStateTransitionScreen? TransitionScreen { get; set; }
        #endregion Navigation Properties

        #region Constructors
        /// <summary>
        /// Default constructor for serialization/deserialization
        /// </summary>
        public TicketWorkflowStateTransition() : base()
        {
        }
        #endregion Constructors
    }
}
