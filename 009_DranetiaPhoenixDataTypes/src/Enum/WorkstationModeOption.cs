namespace Dranetia.Phoenix.DataTypes.Enum
{
    /// <summary>
    /// How a workstation runs the client: normally, or as a shared-display client that is kept
    /// running.
    /// </summary>
    public enum WorkstationModeOption
    {
        Normal,
        SharedDisplayClient,
    }
}
