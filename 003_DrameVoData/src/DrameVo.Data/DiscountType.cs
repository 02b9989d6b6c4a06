/*
 * Billing discount options. The term (monthly, annual or three years) appears only in the
 * Description text, not in the member names.
 */
using System.ComponentModel;

namespace DrameVo.Data;

public enum DiscountType
{
	[Description("Monthly (0% discount)")]
	Discount0Percent = 0,
	[Description("Annual (10% discount)")]
	Discount10Percent = 1,
	[Description("3 Years (20% discount)")]
	Discount20Percent = 2,
	[Description("Annual (0% discount)")]
	DiscountAnnual0Percent = 3,
	[Description("3 Years (10% discount)")]
	Discount3Years10Percent = 4
}
