// Stand-in for Prism's Prism.Events.PubSubEvent<TPayload> (Prism is not served): an event whose
// payload reaches every subscriber at once, on the publisher's thread, in subscription order.
using System;

namespace Prism.Events
{
    public class PubSubEvent<TPayload> : EventBase
    {
        public void Subscribe(Action<TPayload> action)
        {
            AddSubscriber(action);
        }

        public void Publish(TPayload payload)
        {
            foreach (Action<TPayload> subscriber in GetSubscribers())
            {
                subscriber(payload);
            }
        }
    }
}
