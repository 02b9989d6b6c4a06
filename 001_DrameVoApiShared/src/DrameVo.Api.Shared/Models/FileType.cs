namespace DrameVo.Api.Shared;

public enum FileType
{
    /// <summary>
    /// Zero, so it is the value of an unset FileType. The values are explicit, so reordering
    /// members keeps their numbers.
    /// </summary>
    Original = 0,

    /// <summary>
    /// Microsoft Word format
    /// </summary>
    Docx = 1,

    /// <summary>
    /// Different from other formats, Pdf requests still yield a filestream,
    /// but will return the file that was originally generated rather 
    /// than bothering with generated the actual requested format on-the-fly.
    /// </summary>
    Pdf = 2,

    Html = 3,

    /// <summary>
    /// PDF generated png graph with legend
    /// </summary>
    Png = 4,

    /// <summary>
    /// PDF generated png graph with legend in zip
    /// </summary>
    PngZip = 5,

    /// <summary>
    /// One page of a file as an image
    /// </summary>
    PageImage = 6
}
