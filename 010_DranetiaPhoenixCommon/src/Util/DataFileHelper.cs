/*
 * Writes and reads whole text files, retrying failed writes and returning null when a read fails,
 * with errors sent to the debug log.
 */
using System;
using System.IO;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Util
{
    public static class DataFileHelper
    {
        public static void WriteDataToFile(string data, string filePath)
        {
            // Retries happen immediately, three attempts in all, and only for IOException; after
            // the third failure the error is logged and swallowed, while other exceptions
            // propagate.
            var maxAttempts = 3;
            var attempts = 0;
            while (true)
            {
                try
                {
                    File.WriteAllText(filePath, data);
                    break;
                }
                catch (IOException e)
                {
                    attempts++;
                    if (attempts >= maxAttempts)
                    {
                        Log.DebugException(e);
                        break;
                    }
                }
            }
        }

        public static string ReadDataFromFile(string filePath)
        {
            // Null means the file is either missing or unreadable, and callers cannot tell which.
            if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                return File.ReadAllText(filePath);
            }
            catch (Exception e)
            {
                Log.DebugException(e);
                return null;
            }
        }
    }
}
