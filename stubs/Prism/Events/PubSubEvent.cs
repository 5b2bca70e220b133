// Stand-in for Prism's Prism.Events.PubSubEvent (Prism is not served): an event without payload.
// Publish calls every subscriber at once, on the publisher's thread, in subscription order.
using System;

namespace Prism.Events
{
    public class PubSubEvent : EventBase
    {
        public void Subscribe(Action action)
        {
            AddSubscriber(action);
        }

        public void Publish()
        {
            foreach (Action subscriber in GetSubscribers())
            {
                subscriber();
            }
        }
    }
}
