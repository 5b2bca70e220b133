namespace Dranetia.Phoenix.DataTypes.Enum
{
    /// <summary>
    /// Bandwidth of the connection to a server, from the slowest to the fastest.
    /// </summary>
    public enum ServerConnectionBandwidth
    {
        FiveTwelveKbps,
        OneMbps,
        FiveMbps,
        TenMbps,
        FiftyMbps,
        OneHundredMbps,
        OneGbps,
        TenGbps,
    }
}
