using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents an override default used by a specific tenant's reports
    /// </summary>
    public class VariableDefault : IdentifiedItem
    {
        /// <summary>
        /// Name of the ReportMagic report variable this default value applies to
        /// </summary>
        [Comment("Name of the ReportMagic report variable this default value applies to")]
        public required string VariableName { get; set; }

        /// <summary>
        /// The default value applied to VariableName when no explicit value is supplied at report run time
        /// </summary>
        [Comment("The default value applied to VariableName when no explicit value is supplied at report run time")]
        public string? DefaultValue { get; set; }

        /// <summary>
        /// Whether the value is write-only, i.e. it can be set but not read back once saved, except by the ReportMagic internal system
        /// </summary>
        [Comment("Whether the value is write-only, i.e. it can be set but not read back once saved, except by the ReportMagic internal system")]
        public bool IsWriteOnly { get; set; }

        /// <summary>
        /// Foreign key reference to the Tenant this variable default belongs to
        /// </summary>
        [Comment("Foreign key reference to the Tenant this variable default belongs to")]
        public int TenantId { get; set; }

        /// <summary>
        /// Navigation property to the Tenant this variable default belongs to
        /// </summary>
        public virtual Tenant? Tenant { get; set; }
    }
}
