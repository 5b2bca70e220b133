/*
 * Checks whether any running process shares its name with a given executable's file name.
 */
using System;
using System.Diagnostics;
using System.IO;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Processes
{
    public static class ProcessMethods
    {
        public static bool IsExeProcessRunning(string processPath)
        {
            if (!processPath.HasValue())
            {
                throw new ArgumentException();
            }

            // A path ending in app.exe becomes "app", so a process named app matches whatever
            // folder it runs from.
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(processPath)).Length != 0;
        }
    }
}
