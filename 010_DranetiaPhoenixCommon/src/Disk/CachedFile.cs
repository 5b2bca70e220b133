using System;

namespace Dranetia.Phoenix.Common.Disk
{
    /// <summary>
    /// A file found in the cache, with its last write time; <see cref="Empty"/> stands for a
    /// file that is not there.
    /// </summary>
    public sealed class CachedFile
    {
        public static readonly CachedFile Empty = new CachedFile(DateTime.MinValue);

        public CachedFile(DateTime lastModifiedUtc)
        {
            LastModifiedUtc = lastModifiedUtc;
        }

        public DateTime LastModifiedUtc { get; }
    }
}
