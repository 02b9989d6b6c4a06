/*
 * Adds non-nullable X and Y percentages, appended to the base ToString as "[X:…, Y:…]".
 */
namespace DrameVo.Data;

public class WidgetNode : WidgetItem
{
    public double XPositionPercent { get; set; }

    public double YPositionPercent { get; set; }

    public override string ToString()
    {
        return $"{base.ToString()} [X:{XPositionPercent}, Y:{YPositionPercent}]";
    }
}
