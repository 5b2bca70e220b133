using System;

namespace Dranetia.Phoenix.Common.Interfaces
{
    /// <summary>
    /// The file system operations that <see cref="Disk.FileCache"/> uses.
    /// </summary>
    public interface IFileIO
    {
        /// <summary>The folder for cached files, ending with a directory separator.</summary>
        string GetTempPath();

        bool Exists(string path);

        DateTime GetLastWriteTimeUtc(string path);

        void Delete(string path);
    }
}
