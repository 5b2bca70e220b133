// Stand-in for Prism's Prism.Events.IEventAggregator (Prism is not served).
namespace Prism.Events
{
    public interface IEventAggregator
    {
        /// <summary>
        /// The one instance of the event type held by this aggregator, made on first request.
        /// </summary>
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }
}
