namespace DrameVo.Data;

/// <summary>
/// The kind of content rendered by a dashboard tile.
/// </summary>
public enum TileType
{
    Html,
    Url,
    Clock
}
