/*
 * StreamWriter that flushes after every write and leaves the wrapped stream open when disposed.
 */
using System.IO;
using System.Text;

namespace IxdeNor.Types
{
    public class OpenStreamWriter : StreamWriter
    {
        public OpenStreamWriter(Stream stream) : base(stream, Encoding.Default, 1024, true)
        {
            AutoFlush = true;
        }
    }
}
