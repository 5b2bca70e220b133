using System;
using System.IO;

namespace Shared
{
    /// <summary>
    /// The log file of the upgrade-plan check, written by SerenityApiClient.Calls and by SUPCheck.
    /// Each line is appended with its local time; the file stays open until Dispose.
    /// </summary>
    public sealed class Logger : IDisposable
    {
        private readonly object _lock = new object();
        private StreamWriter _writer;

        public Logger(string logPath)
        {
            var directory = Path.GetDirectoryName(Path.GetFullPath(logPath));
            Directory.CreateDirectory(directory);
            _writer = new StreamWriter(logPath, true) { AutoFlush = true };
        }

        public void Log(string message)
        {
            lock (_lock)
            {
                _writer?.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {message}");
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                _writer?.Dispose();
                _writer = null;
            }
        }
    }
}
