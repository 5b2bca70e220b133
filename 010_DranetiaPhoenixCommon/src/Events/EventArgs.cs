namespace Dranetia.Phoenix.Common.Events
{
    using System;

    /// <summary>
    /// Class that transfers typed objects in EventArgs
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EventArgs<T> : EventArgs
    {
        // Constructor to set the input parameter to Parameter
        public EventArgs(T input)
        {
            // Parameter stays settable, so a handler can replace the value that later handlers
            // receive.
            this.Parameter = input;
        }

        //Property to get the Parameter passed to this class
        public T Parameter { get; set; }
    }
}
