/*
 * Contract for asynchronously rendering a chart specification into a given file, with
 * cancellation.
 */
using DocMagic.Data.Charting;

namespace DrameVo.Data.Interfaces;

public interface IChartRenderer
{
    Task RenderAsync(ChartSpecification chartSpecification, FileInfo fileInfo, CancellationToken cancellationToken);
}
