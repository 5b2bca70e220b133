/*
 * Animates a thumbnail by cycling through snapshot frames fetched for a data source and time.
 * Setting IsActive to true runs GetClipsAndStartTimer, which loads frames through the lazily
 * obtained data adapter once and caches them in _frameList. After that, a DispatcherTimer calls
 * ProcessNextFrame every _timeBetweenFrames to show the next frame and slide the marker. Setting
 * IsActive to false stops the timer and cancels any pending fetch. Changing DataSourceId does the
 * same and also clears the cache, so the next activation fetches again.
 */
namespace Dranetia.Phoenix.Shared.EventViewer.Components
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Threading;

    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Phoenix.Shared.EventViewer.Data;
    using Dranetia.Phoenix.Shared.EventViewer.Services;

    public class VidThumb : Control
    {
        private readonly DispatcherTimer _dispatcherTimer;

        /// <summary>
        /// Index of the frame ProcessNextFrame shows next; it wraps back to 0 after the last frame.
        /// </summary>
        private int _currentFrameIndex;
        /// <summary>
        /// Cached snapshots, null until a fetch succeeds; a non-null list makes reactivation reuse
        /// frames instead of fetching again.
        /// </summary>
        private IList<System.Windows.Media.Imaging.BitmapSource> _frameList;

        static VidThumb()
        {
            IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(VidThumb), new PropertyMetadata(false, OnIsActivePropertyChanged));

            IsUnavailableProperty = DependencyProperty.Register("IsUnavailable", typeof(bool), typeof(VidThumb), new FrameworkPropertyMetadata(false));

            IsLoadingProperty = DependencyProperty.Register("IsLoading", typeof(bool), typeof(VidThumb), new FrameworkPropertyMetadata(false));

            CurrentFrameProperty = DependencyProperty.Register("CurrentFrame", typeof(ImageSource), typeof(VidThumb), new FrameworkPropertyMetadata(null));

            MarkerMarginProperty = DependencyProperty.Register("MarkerMargin", typeof(Thickness), typeof(VidThumb), new FrameworkPropertyMetadata(default(Thickness)));

            DataSourceIdProperty = DependencyProperty.Register("DataSourceId", typeof(string), typeof(VidThumb), new FrameworkPropertyMetadata(null, DataSourceIdPropertyChanged));

            TimestampProperty = DependencyProperty.Register("Timestamp", typeof(DateTime), typeof(VidThumb), new FrameworkPropertyMetadata(default(DateTime)));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(VidThumb), new FrameworkPropertyMetadata(typeof(VidThumb)));
        }

        public VidThumb()
        {
            this._dispatcherTimer = new DispatcherTimer();
            this._dispatcherTimer.Tick += this.dispatcherTimer_Tick;
            // The field initializer for _timeBetweenFrames has already run here, so the interval
            // is one second.
            this._dispatcherTimer.Interval = this._timeBetweenFrames;
        }

        public bool IsActive
        {
            get => (bool)this.GetValue(IsActiveProperty);

            set => this.SetValue(IsActiveProperty, value);
        }

        private static void OnIsActivePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as VidThumb)?.OnIsActiveChanged();
        }

        public bool IsUnavailable
        {
            get => (bool)this.GetValue(IsUnavailableProperty);

            set => this.SetValue(IsUnavailableProperty, value);
        }

        public bool IsLoading
        {
            get => (bool)this.GetValue(IsLoadingProperty);

            set => this.SetValue(IsLoadingProperty, value);
        }

        public ImageSource CurrentFrame
        {
            get => (ImageSource)this.GetValue(CurrentFrameProperty);

            set => this.SetValue(CurrentFrameProperty, value);
        }

        public Thickness MarkerMargin
        {
            get => (Thickness)this.GetValue(MarkerMarginProperty);

            set => this.SetValue(MarkerMarginProperty, value);
        }

        private static void DataSourceIdPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as VidThumb)?.OnDataSourceIdChanged();
        }

        public string DataSourceId
        {
            get => (string)this.GetValue(DataSourceIdProperty);

            set => this.SetValue(DataSourceIdProperty, value);
        }

        public DateTime Timestamp
        {
            get => (DateTime)this.GetValue(TimestampProperty);

            set => this.SetValue(TimestampProperty, value);
        }

        private void OnIsActiveChanged()
        {
            if (this.IsActive)
            {
                // RunAsync is not awaited, so the property-change callback returns before loading
                // finishes.
                this.GetClipsAndStartTimer().RunAsync();
            }
            else
            {
                this.Stop();
            }
        }

        private void OnDataSourceIdChanged()
        {
            // Stops playback and cancels any fetch still running for the old source, so its frames
            // are dropped rather than shown for the new one.
            this.Stop();

            this.CurrentFrame = null;
            this._frameList = null;
        }

        private async Task GetClipsAndStartTimer()
        {
            // A second activation while a fetch is pending is ignored; the finally block clears
            // IsLoading on every exit path, including the early returns.
            if (this.IsLoading)
            {
                return;
            }

            this.IsLoading = true;

            try
            {
                // Cancels the previous token source, including the one created by the field
                // initializer, before a new one replaces it.
                this.Stop();

                // These operations are on UI thread, so no need for locks (cannot have two at once)
                CancellationTokenSource cancelTokenSource = new CancellationTokenSource();
                this._cancelTokenSource = cancelTokenSource;

                IEventViewerDataAdapter dataAdapter = this._dataAdapterProvider.Value;
                // With no adapter or no source id, the thumbnail is marked unavailable and nothing
                // is fetched.
                if (dataAdapter == null || this.DataSourceId.IsNullOrEmpty())
                {
                    this.IsUnavailable = true;
                    return;
                }

                // avoid another clip request if the control is reloaded and it already has them
                if (this._frameList != null)
                {
                    if (this.CurrentFrame == null)
                    {
                        this.ProcessNextFrame();
                    }

                    this._dispatcherTimer.Start();
                    return;
                }

                this.IsUnavailable = false;

                // The spacing between frames is passed to the adapter in whole seconds, which
                // truncates any fractional interval.
                this._frameList = await dataAdapter.GetSnapshots(this.Timestamp, this.DataSourceId, cancelTokenSource.Token, (int)this._timeBetweenFrames.TotalSeconds, 10);
                this._currentFrameIndex = 0;

                // Unfortunately, even though we are on the UI thread, inherited dependency properties are not updated in the same manner as visual object properties value are.
                // In particular, remote CameraConnection controls do not receive this changed notification.  The work-around is to call an initial set of the currentframe before we
                // start the timer.  That also addresses the issue of any delay in the dispatch timer from actually firing.
                this.ProcessNextFrame();

                // The await lets Stop run in between, for example when IsActive turns false. The
                // frame shown just before this check stays visible, but the list is discarded so
                // the next activation fetches again.
                if (cancelTokenSource.IsCancellationRequested)
                {
                    this._frameList = null;
                    return;
                }

                if (this._frameList.Count > 0)
                {
                    this._dispatcherTimer.Start();
                }
                else
                {
                    // An empty result leaves the timer stopped and marks the thumbnail
                    // unavailable, but the empty list stays cached.
                    this.IsUnavailable = true;
                }
            }
            catch (Exception ex)
            {
                Log.WarnException(ex);

                this.IsUnavailable = true;
                // Clearing the cache after a failure makes the next activation try the fetch
                // again.
                this._frameList = null;
            }
            finally
            {
                this.IsLoading = false;
            }
        }

        private void CancelToken()
        {
            if (this._cancelTokenSource != null)
            {
                this._cancelTokenSource.Cancel();
                // Disposal happens right after cancel, so the async method keeps its own local
                // reference to check cancellation.
                this._cancelTokenSource.Dispose();
                this._cancelTokenSource = null;
            }
        }

        private void Stop()
        {
            this._dispatcherTimer.Stop();
            this.CancelToken();
        }

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            if (!this.IsActive)
            {
                // Stopping the timer here does not skip this tick; one more frame is still
                // advanced below.
                this.Stop();
            }

            this.ProcessNextFrame();
        }

        private void ProcessNextFrame()
        {
            if (this._frameList == null)
            {
                return;
            }

            int frameCount = this._frameList.Count;

            // Guards the indexer so an empty list leaves CurrentFrame unchanged.
            if (frameCount > this._currentFrameIndex)
            {
                this.CurrentFrame = this._frameList[this._currentFrameIndex];

                // the thing we are looking to do here is adjust the marker margin so it shows up somewhere between 0/100% of the width
                double width = this.ActualWidth;
                // The marker moves only when there are at least two frames and the control is
                // wider than the 10-pixel marker allowance.
                if (frameCount > 1 && width > 10)
                {
                    // the marker doesn't have an initial ActualWidth, so its offset is hardcoded
                    double left = ((double)this._currentFrameIndex / (frameCount - 1)) * (width - 10);

                    // Thickness is a struct, so the copy is changed and then assigned back to
                    // raise the property change.
                    Thickness margin = this.MarkerMargin;
                    margin.Left = left;
                    this.MarkerMargin = margin;
                }
            }

            // Cycle back through the list
            this._currentFrameIndex++;

            // With 3 frames, the index runs 0, 1, 2 and then returns to 0. With 0 frames, it goes
            // to 1 and is reset to 0 at once.
            if (this._currentFrameIndex >= frameCount)
            {
                this._currentFrameIndex = 0;
            }
        }

        public static readonly DependencyProperty IsActiveProperty;

        public static readonly DependencyProperty IsUnavailableProperty;

        public static readonly DependencyProperty IsLoadingProperty;

        public static readonly DependencyProperty CurrentFrameProperty;

        public static readonly DependencyProperty MarkerMarginProperty;

        public static readonly DependencyProperty DataSourceIdProperty;

        public static readonly DependencyProperty TimestampProperty;

        /// <summary>
        /// The adapter singleton is read only on the first fetch, not when the control is
        /// constructed.
        /// </summary>
        private readonly System.Lazy<IEventViewerDataAdapter> _dataAdapterProvider = new System.Lazy<IEventViewerDataAdapter>(() => EventViewerDataAdapter.Instance);

        private TimeSpan _timeBetweenFrames = TimeSpan.FromSeconds(1);

        private CancellationTokenSource _cancelTokenSource = new CancellationTokenSource();
    }
}
