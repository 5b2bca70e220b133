/*
 * Result of posting an event: a new instance reads as failed with no updated event until the
 * caller fills in both.
 */
namespace Dranetia.Serenity.Interfaces
{
    public class EventPostResult
    {
        public EventPostResult()
        {
            Success = false;
            UpdatedEvent = null;
        }

        public bool Success { get; set; }

        public ISerEvent UpdatedEvent { get; set; }
    }
}
