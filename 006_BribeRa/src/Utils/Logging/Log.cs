/*
 * Static logging helpers: every call goes to the one NLog logger named BribeRa, and exceptions are
 * written at Error level.
 */
using System;
using NLog;

namespace BribeRa.Utils.Logging
{
    /// <summary>
    /// The program's log, written through NLog.
    /// </summary>
    internal static class Log
    {
        private static readonly Logger Logger = LogManager.GetLogger("BribeRa");

        public static void Debug(string message)
        {
            Logger.Debug(message);
        }

        public static void Exception(Exception exception)
        {
            Logger.Error(exception);
        }
    }
}
