using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class StreamExtensions
    {
        /// <summary>
        /// Lazily read lines from a stream synchronously. Takes advantage of deferred execution and
        /// yield statements to allow calling code to process the lines as they are read. Allows for more
        /// efficient use of the stream and memory.
        /// </summary>
        public static IEnumerable<string> ReadLines(this Stream stream)
        {
            // Disposing the reader also closes the caller's stream once enumeration finishes or is
            // abandoned. Nothing is read until the sequence is enumerated.
            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    yield return line;
                }
            }
        }

        /// <summary>
        /// Reads all lines into a a single line string. Do not call this methods if the stream is expected to have a very large amount of lines.
        /// </summary>
        /// <returns>Returns a single string containing all lines from the stream.</returns>
        /// <remarks><see cref="ReadLines(Stream)"/></remarks>
        public static string ReadAllLines(this Stream stream, CancellationToken? cancelToken = null)
        {
            var sb = new StringBuilder();
            foreach (string line in stream.ReadLines())
            {
                sb.AppendLine(line);
                // Cancellation is checked only after each line has been read, so a blocked
                // ReadLine is not interrupted. Cancelling returns null, not partial text.
                if (cancelToken != null && cancelToken.Value.IsCancellationRequested)
                {
                    return null;
                }
            }
            return sb.ToString();

        }

        public static void WriteToOutput(this byte[] buffer, int bytesRead, Stream outputStream, StreamWriter streamWriter, System.Text.Encoding encoding)
        {
            if (streamWriter != null && encoding != null)
            {
                // When a writer and an encoding are both given, the bytes are decoded separately
                // for each buffer, so a multi-byte character split across buffers decodes
                // incorrectly.
                streamWriter.Write(encoding.GetChars(buffer, 0, bytesRead));
            }
            else
            {
                outputStream.Write(buffer, 0, bytesRead);
            }
        }
    }
}
