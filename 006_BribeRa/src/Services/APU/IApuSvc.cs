namespace BribeRa.Services.APU
{
    /// <summary>
    /// Registered by App; nothing in the program asks it for anything (the APU work is done by
    /// IFiberDefenderSvc).
    /// </summary>
    public interface IApuSvc
    {
    }
}
