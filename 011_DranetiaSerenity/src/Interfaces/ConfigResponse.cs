/*
 * Reports the outcome of a configuration request as a success flag, a message and one specific
 * failure flag.
 */
namespace Dranetia.Serenity.Interfaces
{
    public class ConfigResponse
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public bool IsFailureDueToNotSupplyingVxDatabaseNode { get; set; }
    }
}
