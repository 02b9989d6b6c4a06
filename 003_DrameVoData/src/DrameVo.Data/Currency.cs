/*
 * Selects a currency; numbering starts at 1, so default(Currency), which is 0, names no member.
 */
namespace DrameVo.Data;

public enum Currency
{
	Gbp = 1,
	Usd = 2,
	Eur = 3
}
