namespace ConvertWordToEXE4dots
{
    /// <summary>
    /// Defines the DisplayMessageType1 options.
    /// </summary>
    public enum DisplayMessageType1 { License_Expired, License_N_Days_Remaining };
}
