using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents a state within a ticket workflow  
    /// </summary>
    public class TicketWorkflowState : NamedItem
    {
        /// <summary>
        /// Parameterless constructor for EF/serialization
        /// </summary>
        public TicketWorkflowState() : base()
        {
            // Transitions whose FromStateId is this state, which are the moves available to a
            // ticket sitting here. A self-loop, where FromStateId equals ToStateId, appears in
            // both this list and ToTransitions.
            FromTransitions = new List<TicketWorkflowStateTransition>();
            // Transitions whose ToStateId is this state. A state with IsInitial set can be reached
            // without any entry here, because new tickets are placed in it directly.
            ToTransitions = new List<TicketWorkflowStateTransition>();
            // Tickets currently in this state. Before deleting the state or moving it to another
            // workflow, these tickets need a new state. The same applies to transitions in either
            // list that still reference it.
            Tickets = new List<Ticket>();
        }

        /// <summary>
        /// Foreign key reference to the TicketWorkflow that this state belongs to
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflow that this state belongs to")]
        [Required]
        public int TicketWorkflowId { get; set; }

        /// <summary>
        /// Horizontal pixel coordinate of this state's node in the workflow diagram editor
        /// </summary>
        [Comment("Horizontal pixel coordinate of this state's node in the workflow diagram editor")]
        public int XPosition { get; set; }

        /// <summary>
        /// Vertical pixel coordinate of this state's node in the workflow diagram editor
        /// </summary>
        [Comment("Vertical pixel coordinate of this state's node in the workflow diagram editor")]
        public int YPosition { get; set; }

        /// <summary>
        /// Indicates whether this is the initial state assigned to newly created tickets
        /// </summary>
        [Comment("Indicates whether this is the initial state assigned to newly created tickets")]
        public bool IsInitial { get; set; }

        /// <summary>
        /// Indicates whether this state represents ticket completion (a terminal state)
        /// </summary>
        [Comment("Indicates whether this state represents ticket completion (a terminal state)")]
        public bool IsFinal { get; set; }

        /// <summary>
        /// Hex color code used to render this state's node in the workflow diagram
        /// </summary>
        [Comment("Hex color code used to render this state's node in the workflow diagram")]
        [StringLength(7)]
        public string? Color { get; set; }

        /// <summary>
        /// Optional foreign key reference to the visual symbol displayed for this state in the workflow diagram
        /// </summary>
        [Comment("Optional foreign key reference to the visual symbol displayed for this state in the workflow diagram")]
        public int? TicketWorkflowSymbolId { get; set; }

        #region Navigation Properties
        /// <summary>
        /// Navigation property to the TicketWorkflow this state belongs to
        /// </summary>
        public virtual TicketWorkflow? Workflow { get; set; }

        /// <summary>
        /// Navigation property to the TicketWorkflowSymbol displayed for this state in the workflow diagram, if any
        /// </summary>
        public virtual TicketWorkflowSymbol? WorkflowSymbol { get; set; }

        /// <summary>
        /// Navigation property to the transitions originating from this state
        /// </summary>
        public virtual ICollection<TicketWorkflowStateTransition> FromTransitions { get; set; }

        /// <summary>
        /// Navigation property to the transitions leading to this state
        /// </summary>
        public virtual ICollection<TicketWorkflowStateTransition> ToTransitions { get; set; }

        /// <summary>
        /// Navigation property to the tickets currently in this state
        /// </summary>
        public virtual ICollection<Ticket> Tickets { get; set; }
        #endregion Navigation Properties
    }
}
