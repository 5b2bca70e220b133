// Stand-in for Prism's Prism.Events.EventBase (Prism is not served): the subscriber list that the
// event aggregator's events share.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public abstract class EventBase
    {
        private readonly List<Delegate> _subscribers = new List<Delegate>();

        protected void AddSubscriber(Delegate subscriber)
        {
            if (subscriber == null)
            {
                throw new ArgumentNullException(nameof(subscriber));
            }

            lock (_subscribers)
            {
                _subscribers.Add(subscriber);
            }
        }

        /// <summary>
        /// A copy of the list, so a subscriber may subscribe while it is called.
        /// </summary>
        protected Delegate[] GetSubscribers()
        {
            lock (_subscribers)
            {
                return _subscribers.ToArray();
            }
        }
    }
}
