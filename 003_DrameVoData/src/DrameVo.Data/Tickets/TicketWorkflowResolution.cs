using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents a resolution that can be assigned to a ticket when it is closed out
    /// </summary>
    public class TicketWorkflowResolution : NamedItem
    {
        /// <summary>
        /// Parameterless constructor for serialization/deserialization
        /// </summary>
        public TicketWorkflowResolution() : base()
        {
            // Starts empty so a new resolution never has a null Tickets list. It lists the tickets
            // closed with this resolution, which makes it the place to check before deleting or
            // renaming the resolution.
            Tickets = new List<Ticket>();
        }

        #region Database Properties
        /// <summary>
        /// Foreign key reference to the TicketWorkflow that defines this resolution category
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflow that defines this resolution category")]
        [Required]
        public int TicketWorkflowId { get; set; }
        #endregion Database Properties

        #region Navigation Properties
        /// <summary>
        /// Navigation property to the parent TicketWorkflow this resolution belongs to
        /// </summary>
        public virtual TicketWorkflow? Workflow { get; set; }

        /// <summary>
        /// Navigation property to all Tickets using this resolution
        /// </summary>
        public virtual ICollection<Ticket> Tickets { get; set; }
        #endregion Navigation Properties
    }
}
