namespace BribeRa.Messages
{
    /// <summary>
    /// Sent through the messenger when the main window closes, so the services can be cleaned up.
    /// </summary>
    public class ExitingMessage
    {
    }
}
