/*
 * Resolves a local file path for an id and MIME type. It reuses the file already in the temp
 * directory when its last write time is at least the server's modification time. Otherwise it runs
 * the caller's download delegate, which must write to the given path. Any failure, including a
 * download that leaves no file behind, is logged and rethrown wrapped in FileCacheException.
 */
using System;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Disk
{
    public class FileCache
    {
        private readonly IFileIO _fileIO;
        private readonly string _cacheDirectory;

        public FileCache(IFileIO fileIO)
        {
            _fileIO = fileIO;
            _cacheDirectory = fileIO.GetTempPath();
        }

        public async Task<string> Retrieve(string id, DateTime lastServerModified, Func<string, Task> downloadProcess, string mimeType)
        {
            try
            {
                var filename = GetFilename(id, mimeType);
                var pathOnDisk = _cacheDirectory + filename;

                Log.Debug("Cache search path: " + pathOnDisk);
                var cachedFile = GetCachedFile(pathOnDisk);

                var cachedFileLastModified = cachedFile.LastModifiedUtc;

                // Equal timestamps count as fresh: a file written at 10:00 UTC with a server time
                // of 10:00 UTC is reused without downloading.
                if (cachedFile != CachedFile.Empty && cachedFileLastModified >= lastServerModified)
                {
                    Log.Debug("Using cache.");
                }
                else
                {
                    Log.Debug("Skipping cache.");
                    await DownloadFromServerAndUpdateCache(pathOnDisk, downloadProcess);
                }

                return pathOnDisk;
            }
            catch (Exception e)
            {
                Log.Error("Error getting file", e);
                throw new FileCacheException(e);
            }
        }

        private string GetFilename(string id, string mimeType)
        {
            string extension = MimeTypeToFileExtensionLookup.GetFileExtension(mimeType);
            return id + extension;
        }

        private CachedFile GetCachedFile(string path)
        {
            if (!_fileIO.Exists(path))
                return CachedFile.Empty;

            return new CachedFile(_fileIO.GetLastWriteTimeUtc(path));
        }

        private async Task DownloadFromServerAndUpdateCache(string path, Func<string, Task> downloadProcess)
        {
            Log.Debug("Downloading file");

            try
            {
                await downloadProcess(path);
            }
            catch
            {
                // An exception from the delegate is not rethrown here; any partly written file is
                // removed so the existence check below reports the failure.
                if (_fileIO.Exists(path))
                {
                    _fileIO.Delete(path);
                }
            }

            Log.Debug("Saving map to cache.");

            // Existence is the only success test, so a delegate that returns normally without
            // writing the file also ends in this exception.
            if (!_fileIO.Exists(path))
            {
                throw new Exception("The bytes were not saved.");
            }
        }
    }

    public class FileCacheException : Exception
    {
        public FileCacheException(Exception inner) : base("Error while attempting to get cache data.", inner)
        {
        }
    }
}
