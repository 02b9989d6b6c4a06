namespace DrameVo.Data;

/// <summary>
/// The encoding of a workflow symbol's data.
/// </summary>
public enum TicketWorkflowSymbolFormat
{
    Svg,
    Raster
}
