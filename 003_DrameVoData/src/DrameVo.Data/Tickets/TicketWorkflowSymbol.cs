using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents a symbol used in workflows diagrams, e.g. a stylised icon for a state or issue type
    /// </summary>
    public class TicketWorkflowSymbol : NamedItem
    {
        /// <summary>
        /// Parameterless constructor for serialization/deserialization
        /// </summary>
        public TicketWorkflowSymbol() : base()
        {
            // States that point here through their nullable TicketWorkflowSymbolId. The symbol
            // belongs to a single workflow, so only states from that workflow should reference it.
            States = new List<TicketWorkflowState>();
            // Workflow types that point here through TicketWorkflowSymbolId. SymbolType records
            // which kind of element the symbol is meant for, but both collections exist whatever
            // its value. Before deleting the symbol, clear the references in both lists.
            WorkflowTypes = new List<TicketWorkflowType>();
        }

        /// <summary>
        /// Foreign key reference to the TicketWorkflow that owns this reusable diagram symbol
        /// </summary>
        [Comment("Foreign key reference to the TicketWorkflow that owns this reusable diagram symbol")]
        [Required]
        public int TicketWorkflowId { get; set; }

        /// <summary>
        /// The kind of workflow diagram element (state or workflow type) that this symbol represents
        /// </summary>
        [Comment("The kind of workflow diagram element (state or workflow type) that this symbol represents")]
        [Required]
        public TicketWorkflowSymbolType SymbolType { get; set; }

        /// <summary>
        /// The symbol's content, encoded according to SymbolFormat, used to render it in the workflow diagram editor
        /// </summary>
        [Comment("The symbol's content, encoded according to SymbolFormat, used to render it in the workflow diagram editor")]
        [Required]
        public string SymbolData { get; set; } = string.Empty;

        /// <summary>
        /// The encoding of SymbolData, such as SVG markup or a base64-encoded raster image
        /// </summary>
        [Comment("The encoding of SymbolData, such as SVG markup or a base64-encoded raster image")]
        [Required]
        public TicketWorkflowSymbolFormat SymbolFormat { get; set; }

        #region Navigation Properties
        /// <summary>
        /// Navigation property to the TicketWorkflow this symbol belongs to
        /// </summary>
        public virtual TicketWorkflow? TicketWorkflow { get; set; }

        /// <summary>
        /// Navigation property to the TicketWorkflowState elements that reference this symbol
        /// </summary>
        public virtual ICollection<TicketWorkflowState> States { get; set; }

        /// <summary>
        /// Navigation property to the TicketWorkflowType elements that reference this symbol
        /// </summary>
        public virtual ICollection<TicketWorkflowType> WorkflowTypes { get; set; }
        #endregion Navigation Properties
    }
}
