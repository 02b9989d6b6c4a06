/*
 * Picks the HTML length unit (rem, em or px); Rem is 0, the default.
 */
namespace DrameVo.Data;

public enum HtmlUnitType
{
	Rem,
	Em,
	Px
}
