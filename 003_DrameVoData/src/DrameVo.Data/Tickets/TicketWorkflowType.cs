using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents an issue type within a ticket workflow, e.g. Bug, Hardware issue, Feature request
    /// </summary>
    public class TicketWorkflowType : NamedItem
    {
        /// <summary>
        /// Foreign key reference to the TicketWorkflow this issue type belongs to
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflow this issue type belongs to")]
        [Required]
        public int TicketWorkflowId { get; set; }

        /// <summary>
        /// CSS class name used to render this workflow type's icon in the UI
        /// </summary>
        [Comment("CSS class name used to render this workflow type's icon in the UI")]
        [StringLength(100)]
        public string? IconClass { get; set; }

        /// <summary>
        /// Foreign key reference to the optional TicketWorkflowSymbol used to represent this type in the workflow diagram
        /// </summary>
        [Comment("Foreign key reference to the optional TicketWorkflowSymbol used to represent this type in the workflow diagram")]
        public int? TicketWorkflowSymbolId { get; set; }

        #region Constructors
        /// <summary>
        /// Default constructor for EF Core and serialization
        /// </summary>
        public TicketWorkflowType() : base()
        {
            // Tickets of this issue type. Starting empty avoids null checks on a new instance.
            Tickets = new List<Ticket>();
            // This is the other side of TicketWorkflow.DefaultWorkflowType, which is a separate
            // relationship from Workflow above. A type is listed here only when some workflow's
            // DefaultWorkflowTypeId equals its Id, and being owned by a workflow does not put it
            // here.
            WorkflowsUsingAsDefault = new List<TicketWorkflow>();
        }
        #endregion Constructors

        #region Navigation Properties
        /// <summary>
        /// Navigation property to the TicketWorkflow this issue type belongs to
        /// </summary>
        public virtual TicketWorkflow? Workflow { get; set; }

        /// <summary>
        /// Navigation property to the optional TicketWorkflowSymbol used to represent this type in the workflow diagram
        /// </summary>
        public virtual TicketWorkflowSymbol? WorkflowSymbol { get; set; }

        /// <summary>
        /// Navigation property to the tickets assigned this workflow type
        /// </summary>
        public virtual ICollection<Ticket> Tickets { get; set; }

        /// <summary>
        /// Navigation property to the workflows that use this workflow type as their default
        /// </summary>
        public virtual ICollection<TicketWorkflow> WorkflowsUsingAsDefault { get; set; }
        #endregion Navigation Properties
    }
}
