namespace DrameVo.Data.Extensions;

public static class SimpleCellExtensions
{
    /// <summary>
    /// Value and formatting are copied, but borders, hyperlink and image are left null. GridSpan is
    /// reset to 1 whatever the source span was.
    /// </summary>
    public static SimpleCell Clone(this SimpleCell simpleCell)
    {
        return new SimpleCell
        {
            BordersConfig = null, // unchanged since it's a clone
            AbsolutePosition = simpleCell.AbsolutePosition,
            BackgroundColor = simpleCell.BackgroundColor,
            FontName = simpleCell.FontName,
            FontSizePts = simpleCell.FontSizePts,
            Format = simpleCell.Format,
            GridSpan = 1, // always set to 1 since this is a clone
            HorizontalAlignment = simpleCell.HorizontalAlignment,
            HyperlinkConfiguration = null, // unchanged since it's a clone
            IsBold = simpleCell.IsBold,
            ImageConfiguration = null, // unchanged since it's a clone
            IsItalic = simpleCell.IsItalic,
            IsUnderlined = simpleCell.IsUnderlined,
            RelativePosition = simpleCell.RelativePosition,
            ReplaceSpecialCharactersWithSquareBrackets = simpleCell.ReplaceSpecialCharactersWithSquareBrackets,
            TextColor = simpleCell.TextColor,
            TextDirection = simpleCell.TextDirection,
            Value = simpleCell.Value,
            VerticalAlignment = simpleCell.VerticalAlignment,
            WidthPixels = simpleCell.WidthPixels,
            WrapText = simpleCell.WrapText,
        };
    }

    /// <summary>
    /// Determines whether the cell's value is <see cref="DBNull"/>.
    /// </summary>
    public static bool IsDbNull(this SimpleCell? simpleCell)
    {
        // This compares the type name rather than the type itself, so any type named DBNull
        // matches. A null cell or a null value gives false.
        return simpleCell?.Value?.GetType().Name == nameof(DBNull);
    }

    /// <summary>
    /// Determines whether an object is a <see cref="DBNull"/> object.
    /// </summary>
    /// <param name="theObject">An object.</param>
    public static bool IsDbNull(object? theObject)
    {
        // Same name-based check; null gives false.
        return theObject?.GetType().Name == nameof(DBNull);
    }
}
