namespace ConvertWordToEXE4dots
{
    /// <summary>
    /// Defines the vertical alignment options of the Line.
    /// </summary>
    public enum LineVerticalAlign { Top, Middle, Bottom };
}
