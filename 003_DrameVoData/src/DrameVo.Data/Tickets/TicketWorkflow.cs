using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents an issue tracking workflow that defines how tickets flow through states/diagram 
    /// </summary>
    public class TicketWorkflow : NamedItem
    {
        /// <summary>
        /// Foreign key reference to the Tenant that owns this workflow; null indicates a shared workflow available to all tenants
        /// </summary>
        [Comment("Foreign key reference to the Tenant that owns this workflow; null indicates a shared workflow available to all tenants")]
        public int? TenantId { get; set; }

        /// <summary>
        /// Foreign key reference to the TicketWorkflowType applied by default to new tickets created under this workflow
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflowType applied by default to new tickets created under this workflow")]
        public int? DefaultWorkflowTypeId { get; set; }

        /// <summary>
        /// Indicates whether this workflow is active and available for use by projects
        /// </summary>
        [Comment("Indicates whether this workflow is active and available for use by projects")]
        public bool IsActive { get; set; } = true;

        /// <summary>
        /// Horizontal pan offset, in pixels, of the workflow diagram editor view
        /// </summary>
        [Comment("Horizontal pan offset, in pixels, of the workflow diagram editor view")]
        public double DiagramPanX { get; set; }

        /// <summary>
        /// Vertical pan offset, in pixels, of the workflow diagram editor view
        /// </summary>
        [Comment("Vertical pan offset, in pixels, of the workflow diagram editor view")]
        public double DiagramPanY { get; set; }

        /// <summary>
        /// Zoom level of the workflow diagram editor view, where 1.0 represents 100%
        /// </summary>
        [Comment("Zoom level of the workflow diagram editor view, where 1.0 represents 100%")]
        public double DiagramZoom { get; set; } = 1.0;

        /// <summary>
        /// Default constructor for EF Core and serialization
        /// </summary>
        public TicketWorkflow() : base()
        {
            // Every child collection starts empty so a new workflow can be built up in memory,
            // with states, transitions, screens and fields, and saved as a single graph. Code that
            // walks these collections can skip null checks on a new instance.
            States = new List<TicketWorkflowState>();
            // A transition held here is also in its FromState's FromTransitions and its ToState's
            // ToTransitions. Set the state ids or navigations consistently, or the three views
            // will disagree.
            StateTransitions = new List<TicketWorkflowStateTransition>();
            // Screens belong to the workflow rather than to a transition. One screen can be
            // referenced by many transitions through TransitionScreenId, so removing it here
            // affects every transition that points at it.
            TransitionScreens = new List<TicketWorkflowStateTransitionScreen>();
            CustomFields = new List<TicketWorkflowCustomTicketField>();
            // Holds every type the workflow owns. DefaultWorkflowType is a separate relationship,
            // with TicketWorkflowType.WorkflowsUsingAsDefault as its other side, so setting the
            // default does not add the type to this list.
            WorkflowTypes = new List<TicketWorkflowType>();
            Resolutions = new List<TicketWorkflowResolution>();
            RelationshipTypes = new List<TicketWorkflowRelationshipType>();
            Symbols = new List<TicketWorkflowSymbol>();
            // Projects that use this workflow. When TenantId is null the workflow is shared, so
            // this list can hold projects from more than one tenant.
            Projects = new List<TicketProject>();
        }

        #region Navigation Properties
        /// <summary>
        /// Navigation property to the tenant, if any, that owns this workflow
        /// </summary>
        public virtual Tenant? Tenant { get; set; }

        /// <summary>
        /// Navigation property to the TicketWorkflowType applied by default to new tickets created under this workflow
        /// </summary>
        public virtual TicketWorkflowType? DefaultWorkflowType { get; set; }

        /// <summary>
        /// Navigation property to all TicketWorkflowState instances defined by this workflow
        /// </summary>
        public virtual ICollection<TicketWorkflowState> States { get; set; }

        /// <summary>
        /// Navigation property to all TicketWorkflowStateTransition rules defined by this workflow
        /// </summary>
        public virtual ICollection<TicketWorkflowStateTransition> StateTransitions { get; set; }

        /// <summary>
        /// Navigation property to the reusable TicketWorkflowStateTransitionScreen instances defined by this workflow
        /// </summary>
        public virtual ICollection<TicketWorkflowStateTransitionScreen> TransitionScreens { get; set; }

        /// <summary>
        /// Navigation property to the TicketWorkflowCustomTicketField instances defined by this workflow
        /// </summary>
        public virtual ICollection<TicketWorkflowCustomTicketField> CustomFields { get; set; }

        /// <summary>
        /// Navigation property to the TicketWorkflowType instances available under this workflow
        /// </summary>
        public virtual ICollection<TicketWorkflowType> WorkflowTypes { get; set; }

        /// <summary>
        /// Navigation property to the TicketWorkflowResolution instances available under this workflow
        /// </summary>
        public virtual ICollection<TicketWorkflowResolution> Resolutions { get; set; }

        /// <summary>
        /// Navigation property to the TicketWorkflowRelationshipType instances defined under this workflow
        /// </summary>
        public virtual ICollection<TicketWorkflowRelationshipType> RelationshipTypes { get; set; }

        /// <summary>
        /// Navigation property to the TicketWorkflowSymbol instances available under this workflow
        /// </summary>
        public virtual ICollection<TicketWorkflowSymbol> Symbols { get; set; }

        /// <summary>
        /// Navigation property to the TicketProject instances that use this workflow
        /// </summary>
        public virtual ICollection<TicketProject> Projects { get; set; }
        #endregion Navigation Properties
    }
}
