// Stand-in for the DocMagic.Data.Charting package (not served by NuGet): only what DrameVo.Data uses.
// DrameVo.Data names ChartSpecification only as a parameter type of IChartRenderer.RenderAsync.
namespace DocMagic.Data.Charting;

/// <summary>
/// The specification of a chart to render.
/// </summary>
public class ChartSpecification
{
}
