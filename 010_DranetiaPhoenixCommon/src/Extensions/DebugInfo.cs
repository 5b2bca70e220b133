using Dranetia.Phoenix.Common.Logging;
using System.Runtime.CompilerServices;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// This class is used to capture calling function information for logging with the <see cref="Log"/> class. Add an instance
    /// of this class to the end of a method as a parameter with a default value.
    /// </summary>
    public class DebugInfo
    {
        /// <summary>
        /// Gets the caller path, if file logging is configured to log the path it will be printed along with the line number that this method was called from.
        /// </summary>
        public string CallerPath { get; private set; }

        /// <summary>
        /// Gets the name of the method where this information was captured.
        /// </summary>
        public string CallerMember { get; private set; }

        /// <summary>
        /// Gets the line number where this information was captured.
        /// </summary>
        public int CallerLine { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DebugInfo"/> class.
        /// </summary>
        /// <param name="callerPath">Used to set the <see cref="CallerPath"/> property.</param>
        /// <param name="callerMember">Used to set the <see cref="CallerMember"/> property.</param>
        /// <param name="callerLine">Used to set the <see cref="CallerLine"/> property.</param>
        public DebugInfo([CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            // The compiler fills these parameters at the call site only when the caller omits
            // them, so the values describe the code that created this instance. An explicitly
            // passed argument replaces them, and when no call-site information is supplied they
            // stay as the empty string and zero defaults.
            this.CallerPath = callerPath;
            this.CallerMember = callerMember;
            this.CallerLine = callerLine;
        }
    }
}
