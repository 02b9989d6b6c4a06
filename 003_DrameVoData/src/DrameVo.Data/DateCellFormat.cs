/*
 * Optional background and foreground colours plus a bold flag for date cells.
 */
using System.Drawing;

namespace DrameVo.Data;

public class DateCellFormat
{
	public Color? BackgroundColor { get; set; }

	public Color? ForegroundColor { get; set; }

	public bool IsBold { get; set; }
}
