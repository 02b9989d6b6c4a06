using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents a dashboard widget
    /// </summary>
    public class Widget : NamedItem
    {
        #region Database Properties
        /// <summary>
        /// Foreign key reference to the Tenant that owns this dashboard widget
        /// </summary>
        [Comment("Foreign key reference to the Tenant that owns this dashboard widget")]
        public int TenantId { get; set; }

        /// <summary>
        /// File name of the uploaded source document (e.g. .svg or .pptx) used to generate this widget's diagram
        /// </summary>
        [Comment("File name of the uploaded source document (e.g. .svg or .pptx) used to generate this widget's diagram")]
        public string? DocumentName { get; set; }

        /// <summary>
        /// Unique token used to fetch this widget's rendered image without authentication, e.g. from ReportMagic macros
        /// </summary>
        [Comment("Unique token used to fetch this widget's rendered image without authentication, e.g. from ReportMagic macros")]
        public Guid SharedSecret { get; set; }

        /// <summary>
        /// Raw bytes of the uploaded source document used to generate this widget's diagram
        /// </summary>
        [Comment("Raw bytes of the uploaded source document used to generate this widget's diagram")]
        public byte[] DocumentBytes { get; set; } = [];

        /// <summary>
        /// Rendered image bytes captured when the widget's document was first uploaded
        /// </summary>
        [Comment("Rendered image bytes captured when the widget's document was first uploaded")]
        public byte[]? OriginalImage { get; set; } = null;

        /// <summary>
        /// Most recently rendered image bytes for this widget, regenerated from DocumentBytes
        /// </summary>
        [Comment("Most recently rendered image bytes for this widget, regenerated from DocumentBytes")]
        public byte[]? LatestImage { get; set; } = null;

        /// <summary>
        /// The kind of visualization this widget renders, such as a topology map or LogicMonitor status diagram
        /// </summary>
        [Comment("The kind of visualization this widget renders, such as a topology map or LogicMonitor status diagram")]
        public WidgetType WidgetType { get; set; }

        /// <summary>
        /// JSON configuration specific to this widget's WidgetType
        /// </summary>
        [Comment("JSON configuration specific to this widget's WidgetType")]
        public string? Configuration { get; set; }
        #endregion Database Properties

        #region Constructors
        /// <summary>
        /// Default constructor used when creating a new instance
        /// </summary>
        public Widget() : base()
        {
            // The collection properties are declared nullable but are initialised here, so a newly
            // constructed widget always has empty, non-null lists. Code handling entities that
            // were materialised or deserialised separately should still allow for null.
            DashboardTabTiles = new List<DashboardTabTile>();
            // Items created for this widget. DocumentBytes starts as an empty array, while
            // OriginalImage and LatestImage stay null until an image has been rendered, so callers
            // should handle a widget that has nothing to show yet.
            WidgetItems = new List<WidgetItem>();
        }
        #endregion Constructors

        #region Navigation Properties
        /// <summary>
        /// Navigation property to the Tenant that owns this widget
        /// </summary>
        public virtual Tenant? Tenant { get; set; }

        /// <summary>
        /// Get or set the tiles that use this widget
        /// </summary>
        public virtual ICollection<DashboardTabTile>? DashboardTabTiles { get; set; }

        /// <summary>
        /// Get or set the widget items created for this widget
        /// </summary>
        public virtual ICollection<WidgetItem>? WidgetItems { get; set; }
        #endregion Navigation Properties
    }
}
