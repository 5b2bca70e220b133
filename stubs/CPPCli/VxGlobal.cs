// Stand-in for the video server SDK CPPCli (not served): the SDK's own log; once a level and a
// folder are set, the stand-in appends its log lines to CPPCli.log in that folder.
using System;
using System.IO;

namespace CPPCli
{
    public static class LogLevel
    {
        public enum Value
        {
            Debug
        }
    }

    public static class VxGlobal
    {
        private static readonly object LogLock = new object();
        private static LogLevel.Value? _level;
        private static string _path;

        public static void SetLogPath(string path)
        {
            _path = path;
        }

        public static void SetLogLevel(LogLevel.Value level)
        {
            _level = level;
        }

        internal static void Log(string message)
        {
            if (_level == null || string.IsNullOrEmpty(_path))
            {
                return;
            }

            lock (LogLock)
            {
                File.AppendAllText(Path.Combine(_path, "CPPCli.log"), $"{DateTime.UtcNow:o} {message}{Environment.NewLine}");
            }
        }
    }
}
