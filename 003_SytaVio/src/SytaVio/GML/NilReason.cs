namespace SytaVio
{
    /// <summary>
    /// Reason given for a missing value (the nilReason attribute), read and written by member name.
    /// </summary>
    public enum NilReason
    {
        unknown,
        unpopulated,
        other
    }
}
