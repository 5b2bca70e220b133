using System.Diagnostics;

namespace Dranetia.Phoenix.Common.Logging
{
    /// <summary>
    /// A text file listener that writes each traced message as one line, without the
    /// "source type: id :" header of <see cref="TextWriterTraceListener"/>, since
    /// <see cref="TraceSourceLogger"/> puts time, level and caller into the message itself.
    /// </summary>
    public class CustomTextWriterTraceListener : TextWriterTraceListener
    {
        public CustomTextWriterTraceListener(string fileName) : base(fileName)
        {
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            if (Filter != null && !Filter.ShouldTrace(eventCache, source, eventType, id, message, null, null, null))
                return;

            WriteLine(message);
        }
    }
}
