using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents the relationship type between tickets in a workflow, e.g. "Blocks" and "Is Blocked By"
    /// </summary>
    public class TicketWorkflowRelationshipType : NamedItem
    {
        /// <summary>
        /// Parameterless constructor for deserialization
        /// </summary>
        public TicketWorkflowRelationshipType() : base()
        {
            // One row covers both directions of a link. Name is read from the source ticket's
            // side, and ReverseRelationshipName from the target's side. When
            // ReverseRelationshipName is null, both ends show Name.
            Relationships = new List<TicketRelationship>();
        }

        /// <summary>
        /// Foreign key reference to the TicketWorkflow that defines this relationship type
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflow that defines this relationship type")]
        [Required]
        public int TicketWorkflowId { get; set; }

        /// <summary>
        /// Name displayed for the inverse direction of this relationship (e.g. 'Is Blocked By' for 'Blocks'); null for symmetric relationships such as 'Relates To'
        /// </summary>
        [Comment("Name displayed for the inverse direction of this relationship (e.g. 'Is Blocked By' for 'Blocks'); null for symmetric relationships such as 'Relates To'")]
        [StringLength(200)]
        public string? ReverseRelationshipName { get; set; }

        /// <summary>
        /// Navigation property to the parent TicketWorkflow this relationship type belongs to
        /// </summary>
        public virtual TicketWorkflow? Workflow { get; set; }

        /// <summary>
        /// Navigation property to all TicketRelationship instances using this relationship type
        /// </summary>
        public virtual ICollection<TicketRelationship> Relationships { get; set; }
    }
}
