using System;

namespace DrameVo.Data
{
    public class BillableActivity : IdentifiedItem
    {
        public int TenantId { get; set; }
        public required string System { get; set; }  // Which system (e.g. MagicForge)
        public required string ActivityType { get; set; }  // What did they do (e.g. RunMacro)
        public DateTime ActivityStartUtc { get; set; }  // When did the run start
        public DateTime ActivityEndUtc { get; set; }  // When did the run stop
        public required string Description { get; set; }  // A description of the thing they did
        public decimal Quantity { get; set; } = 1;  // How many units were they charged for
        public decimal Value { get; set; }  // What was the value of those units
        public VatRate VatRate { get; set; } = VatRate.StandardRate;
        public string ExternalBillingReference { get; set; } = string.Empty;  // The related entity in the billing system (e.g. Xero invoice line ID)
        public string DetailsJson { get; set; } = "{}";  // Useful information in JSON format (e.g. entity ID's)
        public string Dimension1 { get; set; } = string.Empty;  // Keep for tracking in billing system if app doesn't have the data (e.g. Xero contact ID's)
        public string Dimension2 { get; set; } = string.Empty;
        public string Dimension3 { get; set; } = string.Empty;
    }
}
