/*
 * Adds a ForEach extension to any sequence, running the action on each item in enumeration order.
 */
using System;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Shared.EventViewer.Utilities
{
    static class Extensions
    {
        public static void ForEach<T>(this IEnumerable<T> ie, Action<T> action)
        {
            foreach (var i in ie)
            {
                action(i);
            }
        }
    }
}
