// Stand-in for the video server SDK VxSdkNet (not served): the SDK's own log level; the stand-in
// writes its log lines to System.Diagnostics.Trace.
using System.Diagnostics;

namespace VxSdkNet
{
    public static class LogLevel
    {
        /// <summary>From most to least detailed; Level_None writes nothing.</summary>
        public enum Value
        {
            Level_Trace,
            Level_Debug,
            Level_Info,
            Level_Warning,
            Level_Error,
            Level_Fatal,
            Level_None
        }
    }

    public static class VxGlobal
    {
        private static LogLevel.Value _level = LogLevel.Value.Level_None;

        public static void SetLogLevel(LogLevel.Value level)
        {
            _level = level;
        }

        internal static void Log(LogLevel.Value level, string message)
        {
            if (_level != LogLevel.Value.Level_None && level >= _level)
            {
                Trace.WriteLine(message, "VxSdkNet");
            }
        }
    }
}
