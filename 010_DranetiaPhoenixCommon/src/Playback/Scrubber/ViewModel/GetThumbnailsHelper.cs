/*
 * Drives the scrubber's thumbnail tooltip: shows or hides it on request, closes it automatically
 * after 30 seconds, and loads thumbnail images. LoadThumbnail records the latest request and hands
 * its processing to a 333 ms action delayer, whose action runs whichever request is current at
 * that moment. ExecuteLoadThumbnailRequest serves the image from a per-instance cache key or asks
 * the view model, freezes the bitmap and completes the request. Completion shows the image only if
 * the request is not older than the last one applied, and caches fetched images for 15 minutes.
 * DataSourceModelChanged clears the cache and the shown thumbnail.
 */
using System;
using System.Linq;
using System.Runtime.Caching;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Threading;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.ViewModel
{

    public class GetThumbnailsHelper : ScrubberViewModelHelper
    {
        private static readonly TimeSpan THUMBNAIL_CACHE_TIME = TimeSpan.FromMinutes(15);
        private static readonly TimeSpan AUTO_CLOSE_TOOLTIP_TIME = TimeSpan.FromSeconds(30);
        private static readonly TimeSpan THUMBNAIL_REQUEST_DELAY_TIME = TimeSpan.FromMilliseconds(333); // 3 times in 1 second

        /// <summary>
        /// MemoryCache.Default is shared across the process, hence the per-instance key prefix
        /// below.
        /// </summary>
        private readonly MemoryCache _thumbnailCache = MemoryCache.Default;
        private readonly DispatcherTimer _thumbnailTooltipAutoCloseTimer = new DispatcherTimer { Interval = AUTO_CLOSE_TOOLTIP_TIME, IsEnabled = false };
        private readonly ActionDelayer _processCurrentLoadThumbnailRequestDelayer = new ActionDelayer(THUMBNAIL_REQUEST_DELAY_TIME, true, true);
        /// <summary>
        /// A fresh GUID per helper keeps this instance's keys apart from any other helper's keys in
        /// the shared cache.
        /// </summary>
        private readonly string _prependCacheKey = Guid.NewGuid().ToString();
        /// <summary>
        /// Holds the newest request not yet started, or null when nothing is waiting; every
        /// LoadThumbnail call replaces it.
        /// </summary>
        private LoadThumbnailRequest _currentLoadThumbnailRequest;
        /// <summary>
        /// Last request applied to the view model; it orders later completions and lets
        /// LoadThumbnail skip repeat loads.
        /// </summary>
        private LoadThumbnailRequest _lastCompletedLoadThumbnailRequest;
        private readonly IDispatcher _dispatcher;

        public GetThumbnailsHelper(PlaybackScrubberBaseViewModel viewModel, IDispatcher dispatcher) : base(viewModel)
        {
            _thumbnailTooltipAutoCloseTimer.Tick += ThumbnailTooltipAutoCloseTimer_Tick;
            _dispatcher = dispatcher;
        }
        /// <summary>
        /// Stops and unhooks the auto-close timer, disposes the delayer and drops any waiting
        /// request.
        /// </summary>
        public override void Cleanup()
        {
            _thumbnailTooltipAutoCloseTimer.Stop();
            _thumbnailTooltipAutoCloseTimer.Tick -= ThumbnailTooltipAutoCloseTimer_Tick;


            _processCurrentLoadThumbnailRequestDelayer.Dispose();

            _currentLoadThumbnailRequest = null;

        }

        public bool ShowThumbnailToolTip(DateTime timestamp)
        {
            // When tooltips are disabled, the current visibility is returned unchanged and the
            // timer is not touched.
            if (ViewModel.IsThumbnailTooltipEnabled == false)
            {
                return ViewModel.IsThumbnailTooltipVisible;
            }

            if (ViewModel.IsThumbnailAvailable(timestamp))
            {
                ViewModel.IsThumbnailTooltipVisible = true;
                // Starts the 30 s auto-close countdown, which HideThumbnailToolTip stops.
                _thumbnailTooltipAutoCloseTimer.Start();
            }
            else
            {
                HideThumbnailToolTip();
            }

            return ViewModel.IsThumbnailTooltipVisible;
        }

        public void HideThumbnailToolTip()
        {
            ViewModel.IsThumbnailTooltipVisible = false;
            _thumbnailTooltipAutoCloseTimer.Stop();
        }

        private void ThumbnailTooltipAutoCloseTimer_Tick(object sender, EventArgs e)
        {
            HideThumbnailToolTip();
        }


        public void LoadThumbnail(DateTime timestamp, int width)
        {
            // A repeat of the last completed timestamp and width is skipped while no other request
            // is waiting, so hovering on one spot sends no new requests.
            if (_currentLoadThumbnailRequest == null &&
                _lastCompletedLoadThumbnailRequest != null &&
                _lastCompletedLoadThumbnailRequest.Timestamp == timestamp &&
                _lastCompletedLoadThumbnailRequest.Width == width)
            {
                return;
            }

            // The loading flag is raised only when no image is shown yet, so an existing thumbnail
            // stays in place while the next one loads.
            if (ViewModel.Thumbnail == null)
            {
                ViewModel.LoadingThumbnail = true;
            }

            _currentLoadThumbnailRequest = new LoadThumbnailRequest(timestamp, width, LoadThumbnailRequestCompleted);

            // The action reads the field when it runs, not when it is queued, so rapid calls
            // within the delay end by executing the newest request; if several actions do run, the
            // first clears the field and the later ones find null.
            _processCurrentLoadThumbnailRequestDelayer.Execute(() =>
            {
                if (_currentLoadThumbnailRequest != null)
                {
                    // Started without awaiting; clearing the field right after lets the next
                    // LoadThumbnail queue a fresh request.
                    ExecuteLoadThumbnailRequest(_currentLoadThumbnailRequest).RunAsync();
                    _currentLoadThumbnailRequest = null;
                }
            });
        }


        public async Task ExecuteLoadThumbnailRequest(LoadThumbnailRequest request)
        {
            var bitmapSource = GetThumbnailFromCache(request.Timestamp);
            // Cache hits are marked so that completion does not add them to the cache again.
            if (bitmapSource != null)
            {
                request.ThumbnailRetrieved = bitmapSource;
                request.FromCache = true;
            }
            else
            {
                await ViewModel.ExecuteThumbnailRequest(request);
                bitmapSource = request.ThumbnailRetrieved;
            }

            // A frozen Freezable can be read from any thread; the checks avoid freezing twice or
            // freezing an image that cannot be frozen.
            if (bitmapSource != null && !bitmapSource.IsFrozen && bitmapSource.CanFreeze)
            {
                bitmapSource.Freeze();
            }

            // Completion is called directly here, not through request.Callback.
            LoadThumbnailRequestCompleted(request);
        }

        private void LoadThumbnailRequestCompleted(LoadThumbnailRequest request)
        {
            // Out-of-order results are not displayed: if request A made at 0.0 s finishes after
            // request B made at 0.4 s, A's earlier RequestTime fails this test and B's image
            // stays.
            if (_lastCompletedLoadThumbnailRequest == null ||
                request.RequestTime >= _lastCompletedLoadThumbnailRequest.RequestTime)
            {
                try
                {
                    // A null image means nothing was retrieved, so the tooltip and the thumbnail
                    // are hidden.
                    if (request.ThumbnailRetrieved != null)
                    {
                        ViewModel.Thumbnail = request.ThumbnailRetrieved;
                        ViewModel.ThumbnailVisible = true;
                    }
                    else
                    {
                        HideThumbnailToolTip();
                        ViewModel.ThumbnailVisible = false;
                    }
                }
                finally
                {
                    // Runs in finally so the loading flag clears and the request is recorded even
                    // if a view model setter throws.
                    ViewModel.LoadingThumbnail = false;

                    _lastCompletedLoadThumbnailRequest = request;
                }
            }

            // Fetched images are cached even when they were too old to display.
            if (request.ThumbnailRetrieved != null && !request.FromCache)
            {
                AddThumbnailToCache(request.Timestamp, request.ThumbnailRetrieved);
            }
        }

        private void AddThumbnailToCache(DateTime timestamp, BitmapSource image)
        {
            // The entry expires at a fixed time 15 minutes after insertion, however often it is
            // read.
            _thumbnailCache.Set(GetThumbnailCacheKey(timestamp), image, DateTimeOffset.UtcNow.Add(THUMBNAIL_CACHE_TIME));
        }

        private string GetThumbnailCacheKey(DateTime timestamp)
        {
            // Sub-second parts are dropped, so 12:00:05.250 and 12:00:05.900 share one key and one
            // cached image.
            return _prependCacheKey + "_" +
                new DateTime(timestamp.Year, timestamp.Month, timestamp.Day, timestamp.Hour, timestamp.Minute, timestamp.Second).Ticks;
        }

        internal BitmapSource GetThumbnailFromCache(DateTime timestamp)
        {
            return _thumbnailCache.Get(GetThumbnailCacheKey(timestamp)) as BitmapSource;
        }

        public void DataSourceModelChanged()
        {
            // Keys are copied to a list first, so removing entries does not change the cache while
            // it is being enumerated.
            foreach (var key in _thumbnailCache.Select(kvp => kvp.Key).ToList())
            {
                _thumbnailCache.Remove(key);
            }

            ViewModel.Thumbnail = null;
        }
    }
    /// <summary>
    /// Carries one thumbnail request. Its inputs are fixed at construction, while the result and
    /// cache flag are filled in during execution; RequestTime, taken from UtcNow, orders
    /// completions.
    /// </summary>
    public class LoadThumbnailRequest
    {
        public Action<LoadThumbnailRequest> Callback { get; private set; }
        public BitmapSource ThumbnailRetrieved { get; set; }
        public DateTime Timestamp { get; private set; }
        public int Width { get; private set; }
        public bool FromCache { get; set; }
        public DateTime RequestTime { get; private set; }

        public LoadThumbnailRequest(DateTime timestamp, int width, Action<LoadThumbnailRequest> callback)
        {
            Callback = callback;
            Timestamp = timestamp;
            Width = width;
            RequestTime = DateTime.UtcNow;
        }
    }
}
