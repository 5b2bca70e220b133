/*
 * Bundles the callbacks and cancellation source for one download: progress reports a long value,
 * completion reports a flag and a string, and the token source can be replaced after construction.
 */
using System;
using System.Threading;

namespace Dranetia.Serenity.Utils
{
    public class SerDownloadCallbacks
    {
        public Action<long> DownloadProgressChanged { get; private set; }
        public Action<bool, string> DownloadCompleted { get; private set; }
        public CancellationTokenSource CancellationToken { get; set; }

        public SerDownloadCallbacks(Action<long> downloadProgressChanged, Action<bool, string> downloadCompleted, CancellationTokenSource cancellationToken)
        {
            DownloadProgressChanged = downloadProgressChanged;
            DownloadCompleted = downloadCompleted;
            CancellationToken = cancellationToken;
        }
    }
}
