using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents a sprint (iteration) within a project, defining a time-bounded period for tasks and tickets to be completed within
    /// </summary>
    public class TicketSprint : NamedItem
    {
        /// <summary>
        /// Parameterless constructor for serialization/deserialization
        /// </summary>
        public TicketSprint() : base()
        {
            // Start with an empty list so a new sprint can take tickets before it is saved and
            // callers never need a null check; a new sprint reports zero tickets. Nothing in this
            // class checks that EndDate is on or after StartDate, or that only one sprint per
            // project has IsActive set. Code that creates, edits or activates sprints has to keep
            // those rules itself, and it should clear IsActive on the project's other sprints when
            // it activates this one.
            Tickets = new List<Ticket>();
        }

        /// <summary>
        /// Foreign key reference to the TicketProject that this sprint belongs to
        /// </summary>
        [Comment("Foreign key reference to the TicketProject that this sprint belongs to")]
        [Required]
        public int TicketProjectId { get; set; }

        /// <summary>
        /// Sequential number identifying this sprint's position within the project (1, 2, 3, etc.)
        /// </summary>
        [Comment("Sequential number identifying this sprint's position within the project (1, 2, 3, etc.)")]
        [Required]
        public int SprintNumber { get; set; }

        /// <summary>
        /// Date and time on which this sprint starts
        /// </summary>
        [Comment("Date and time on which this sprint starts")]
        [Required]
        public DateTimeOffset StartDate { get; set; }

        /// <summary>
        /// Date and time on which this sprint ends; must be on or after StartDate
        /// </summary>
        [Comment("Date and time on which this sprint ends; must be on or after StartDate")]
        [Required]
        public DateTimeOffset EndDate { get; set; }

        /// <summary>
        /// Indicates whether this is the currently active sprint for the project; only one sprint per project can be active at a time
        /// </summary>
        [Comment("Indicates whether this is the currently active sprint for the project; only one sprint per project can be active at a time")]
        public bool IsActive { get; set; }

        /// <summary>
        /// Indicates whether this sprint has been closed out and marked complete
        /// </summary>
        [Comment("Indicates whether this sprint has been closed out and marked complete")]
        public bool IsCompleted { get; set; }

        /// <summary>
        /// Free-text description of the primary objective or goal for this sprint
        /// </summary>
        [Comment("Free-text description of the primary objective or goal for this sprint")]
        [StringLength(1000)]
        public string? SprintGoal { get; set; }

        /// <summary>
        /// Planned velocity for this sprint, expressed as story points or estimated hours
        /// </summary>
        [Comment("Planned velocity for this sprint, expressed as story points or estimated hours")]
        public decimal? Velocity { get; set; }

        /// <summary>
        /// Actual velocity achieved during this sprint, expressed as story points or hours completed
        /// </summary>
        [Comment("Actual velocity achieved during this sprint, expressed as story points or hours completed")]
        public decimal? ActualVelocity { get; set; }

        /// <summary>
        /// Navigation property to the parent TicketProject this sprint belongs to
        /// </summary>
        public virtual TicketProject? Project { get; set; }

        /// <summary>
        /// Navigation property to all Tickets assigned to this sprint
        /// </summary>
        public virtual ICollection<Ticket> Tickets { get; set; }
    }
}
