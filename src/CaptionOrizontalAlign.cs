namespace ConvertWordToEXE4dots
{
    /// <summary>
    /// Defines the orizontal alignment options of the Caption.
    /// </summary>
    public enum CaptionOrizontalAlign { Left, Center, Right };
}
