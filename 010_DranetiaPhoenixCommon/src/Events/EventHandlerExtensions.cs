/*
 * Builds an EventArgs<T> wrapping a value, with T inferred from the handler it's called on.
 */
using System;

namespace Dranetia.Phoenix.Common.Events
{
    public static class EventHandlerExtensions
    {
        public static EventArgs<T> CreateArgs<T>(this EventHandler<EventArgs<T>> a, T argument)
        {
            return new EventArgs<T>(argument);
        }
    }
}
