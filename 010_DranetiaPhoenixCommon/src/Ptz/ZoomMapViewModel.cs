/*
 * Drives a zoom map, which is a picture-in-picture snapshot of the video with a movable crop box
 * over it. Crop bounds are fractions of the scene from 0 to 1, and ProcessCropBounds turns them
 * into pixel column and row values for the view, stored in a ZoomMapModel. A timer fetches
 * snapshots through Snapshotter every 3 s, and each snapshot also sets VideoResolution, which
 * every crop update requires. Drag positions pushed into PipWindowDraggingObservable are sampled
 * about 30 times a second; each sample moves the box within the map and recentres the crop.
 * Cleanup stops the timer and the drag subscription.
 */
using Dranetia.Phoenix.Common.Events;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.ViewModel;
using Dranetia.Phoenix.Interfaces.Ptz;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Media.Imaging;
using EventArgs = System.EventArgs;
using Timer = System.Timers.Timer;

namespace Dranetia.Phoenix.Common.Ptz
{
    public class ZoomMapViewModel : NotifyPropertyChangedBase, IViewPort, GalaSoft.MvvmLight.ICleanup
    {
        /// <summary>
        /// 33 ms gives roughly 30 drag updates per second, and Sample passes on only the latest
        /// point in each period.
        /// </summary>
        private static readonly TimeSpan DRAG_UPDATE_FREQUENCY = TimeSpan.FromMilliseconds(33);
        /// <summary>
        /// 2.9 s keeps each snapshot attempt just under the 3 s timer interval.
        /// </summary>
        private static readonly TimeSpan MAX_SNAPSHOT_WAIT = TimeSpan.FromMilliseconds(2900f);
        private const double SNAPSHOT_INTERVAL_MS = 3000;
        private readonly Subject<Point> _pipWindowDraggingObservable = new Subject<Point>();
        private readonly ZoomMapModel _zoomMapModel;
        /// <summary>
        /// Crop bounds are fractions of the scene, so this rectangle covers all of it.
        /// </summary>
        private static readonly Rect ENTIRE_SCENE = new Rect(0, 0, 1, 1);

        private IDisposable _pipWindowDraggingSubscription = Disposable.Empty;
        private bool _isTakingSnapshots;
        /// <summary>
        /// This first timer has no Elapsed handler; StartSnapShotTimer stops it and puts a wired
        /// timer in its place.
        /// </summary>
        private Timer _snapImageTimer = new Timer(SNAPSHOT_INTERVAL_MS);

        private double _zoomLevel = 1;
        /// <summary>
        /// Starts at (0,0), so the first drag sample moves the box by the full pointer coordinates.
        /// </summary>
        private Point _lastMousePosition;

        private Size _videoResolution = new Size(0, 0);

        private Rect _cropBounds;
        private bool _showPictureInPicture;

        public ZoomMapViewModel()
        {
            _zoomMapModel = new ZoomMapModel();
            // Starts with the whole scene and a box spanning the map's current size. Col1 and Row1
            // hold width and height rather than end positions, as ProcessCropBounds and the drag
            // clamping show.
            _cropBounds = ENTIRE_SCENE;
            Col0 = 0;
            Row0 = 0;
            Col1 = ZoomMapWidth;
            Row1 = ZoomMapHeight;

            ViewSizeChangedCommand = new GalaSoft.MvvmLight.Command.RelayCommand<SizeChangedEventArgs>(ExecuteViewSizeChanged);
            ZoomMapViewLoadedCommand = new GalaSoft.MvvmLight.Command.RelayCommand<Events.EventArgs<Size>>(ExecuteZoomMapViewLoaded);

            SubscribeToDragging();
        }

        /// <summary>
        /// Views push pointer positions in map pixels here, and the points are handled on the Rx
        /// sampling schedule rather than synchronously.
        /// </summary>
        public Subject<Point> PipWindowDraggingObservable => _pipWindowDraggingObservable;
        public GalaSoft.MvvmLight.Command.RelayCommand<SizeChangedEventArgs> ViewSizeChangedCommand { get; private set; }
        public GalaSoft.MvvmLight.Command.RelayCommand<Events.EventArgs<Size>> ZoomMapViewLoadedCommand { get; private set; }

        public Size VideoResolution
        {
            get => _videoResolution;
            // Non-positive sizes are logged and dropped, so a bad value never replaces a good
            // resolution; no change notification is raised.
            set
            {
                if (!IsValidResolution(value))
                {
                    Log.Warn($"Got invalid resolution {value}. Ignoring...");
                    return;
                }

                if (_videoResolution != value)
                {
                    _videoResolution = value;
                }
            }
        }

        /// <summary>
        /// While this is null, snapshot updates are logged no-ops.
        /// </summary>
        public ISnapshotter Snapshotter { get; set; }

        public Rect CropBounds
        {
            get { return _cropBounds; }
            // ProcessCropBounds runs even when the value is unchanged, so pixel columns and rows
            // are refreshed on every assignment.
            set
            {
                Set(ref _cropBounds, value);
                ProcessCropBounds();
            }
        }

        public double ZoomLevel
        {
            get { return _zoomLevel; }
            set { Set(ref _zoomLevel, value); }
        }

        /// <summary>
        /// Each coordinate property forwards to the model and notifies only when the value changes.
        /// </summary>
        public int X
        {
            get { return _zoomMapModel.X; }
            set
            {
                if (_zoomMapModel.X == value) { return; }
                _zoomMapModel.X = value;
                NotifyPropertyChanged("X");
            }
        }

        public int Y
        {
            get { return _zoomMapModel.Y; }
            set
            {
                if (_zoomMapModel.Y == value) { return; }
                _zoomMapModel.Y = value;
                NotifyPropertyChanged("Y");
            }
        }

        public double ZX
        {
            get { return _zoomMapModel.ZX; }
            set
            {
                if (_zoomMapModel.ZX == value) { return; }
                _zoomMapModel.ZX = value;
                NotifyPropertyChanged("ZX");
            }
        }

        public double ZY
        {
            get { return _zoomMapModel.ZY; }
            set
            {
                if (_zoomMapModel.ZY == value) { return; }
                _zoomMapModel.ZY = value;
                NotifyPropertyChanged("ZY");
            }
        }

        public double ZoomMapWidth
        {
            get { return _zoomMapModel.ZoomMapWidth; }
            set
            {
                if (_zoomMapModel.ZoomMapWidth == value) { return; }
                _zoomMapModel.ZoomMapWidth = value;
                NotifyPropertyChanged("ZoomMapWidth");
            }
        }

        public double ZoomMapHeight
        {
            get { return _zoomMapModel.ZoomMapHeight; }
            set
            {
                if (_zoomMapModel.ZoomMapHeight == value) { return; }
                _zoomMapModel.ZoomMapHeight = value;
                NotifyPropertyChanged("ZoomMapHeight");
            }
        }

        public double Col0
        {
            get { return _zoomMapModel.Col0; }
            set
            {
                if (_zoomMapModel.Col0 == value) { return; }
                _zoomMapModel.Col0 = value;
                NotifyPropertyChanged("Col0");
            }
        }

        public double Col1
        {
            get { return _zoomMapModel.Col1; }
            set
            {
                if (_zoomMapModel.Col1 == value) { return; }
                _zoomMapModel.Col1 = value;
                NotifyPropertyChanged("Col1");
            }
        }

        public double Col2
        {
            get { return _zoomMapModel.Col2; }
            set
            {
                if (_zoomMapModel.Col2 == value) { return; }
                _zoomMapModel.Col2 = value;
                NotifyPropertyChanged("Col2");
            }
        }

        public double Row0
        {
            get { return _zoomMapModel.Row0; }
            set
            {
                if (_zoomMapModel.Row0 == value) { return; }
                _zoomMapModel.Row0 = value;
                NotifyPropertyChanged("Row0");
            }
        }

        public double Row1
        {
            get { return _zoomMapModel.Row1; }
            set
            {
                if (_zoomMapModel.Row1 == value) { return; }
                _zoomMapModel.Row1 = value;
                NotifyPropertyChanged("Row1");
            }
        }

        public double Row2
        {
            get { return _zoomMapModel.Row2; }
            set
            {
                if (_zoomMapModel.Row2 == value) { return; }
                _zoomMapModel.Row2 = value;
                NotifyPropertyChanged("Row2");
            }
        }

        public BitmapSource PipImage
        {
            get { return _zoomMapModel.PIPImage; }
            // Raises a notification on every assignment, even for the same image.
            set
            {
                _zoomMapModel.PIPImage = value;
                NotifyPropertyChanged("PipImage");
            }
        }

        public bool ShowPictureInPicture
        {
            get => _showPictureInPicture;
            set => Set(ref _showPictureInPicture, value);
        }

        public void ExecuteViewSizeChanged(SizeChangedEventArgs sizeChangedArgs)
        {
            if (sizeChangedArgs == null) { return; }
            SizeChanged(sizeChangedArgs.NewSize);
        }

        public void ExecuteZoomMapViewLoaded(Events.EventArgs<Size> viewSizeArgs)
        {
            if (viewSizeArgs == null) { return; }
            SizeChanged(viewSizeArgs.Parameter);
        }

        /// <summary>
        /// Both the size-changed path and the loaded path land here; the crop fractions are
        /// rescaled against the new map size, so the box keeps its relative position.
        /// </summary>
        private void SizeChanged(Size newSize)
        {
            ZoomMapWidth = newSize.Width;
            ZoomMapHeight = newSize.Height;

            ProcessCropBounds();
        }

        /// <summary>
        /// A snapshot is taken at once on every call, even when the timer is already running; the
        /// guard only prevents a second timer.
        /// </summary>
        public void StartSnapShotTimer()
        {
            UpdateSnapshot(this, EventArgs.Empty);
            if (_isTakingSnapshots)
            {
                return;
            }

            _isTakingSnapshots = true;

            // The old timer is stopped first; it is null after StopSnapShotTimer.
            _snapImageTimer?.Stop();
            _snapImageTimer = new Timer(SNAPSHOT_INTERVAL_MS);
            _snapImageTimer.Elapsed += UpdateSnapshot;
            _snapImageTimer.Start();
        }

        /// <summary>
        /// Disposes and nulls the timer, so a later StartSnapShotTimer builds a new one.
        /// </summary>
        public void StopSnapShotTimer()
        {
            if (!_isTakingSnapshots)
            {
                return;
            }

            _isTakingSnapshots = false;
            if (_snapImageTimer != null)
            {
                _snapImageTimer.Stop();
                _snapImageTimer.Dispose();
                _snapImageTimer = null;
            }
        }

        /// <summary>
        /// The current crop centre is used only to bail out when either of its coordinates is
        /// exactly 0; otherwise both coordinates are replaced by the given offsets, which during
        /// dragging are pointer fractions of the map. The NaN check covers a zero-sized map: X of 0
        /// over a width of 0 gives NaN, and the update is skipped.
        /// </summary>
        public void UpdateCropBounds(double xOffset, double yOffset)
        {
            ThrowIfInvalidResolution();
            
            var center = CropBounds.GetCenter();
            if (center.X == 0 || center.Y == 0)
            {
                return;
            }

            Log.Debug($"XOffset: {xOffset} YOffset: {yOffset}");
            center.X = xOffset;
            center.Y = yOffset;

            if (!double.IsNaN(center.X) && !double.IsNaN(center.Y))
            {
                UpdateCropBounds(center);
            }
        }

        /// <summary>
        /// DigitalPtzUtils sizes the crop from the centre and ZoomLevel, and its left, top, width
        /// and height become the new bounds.
        /// </summary>
        public void UpdateCropBounds(Point center)
        {
            ThrowIfInvalidResolution();

            DigitalPtzUtils.ComputeCropBoundPoints(center, ZoomLevel, out var cropHeight, out var cropWidth, out var left, out var top);

            Point cropTopLeft = new Point(left, top);
            Rect newBounds = new Rect(cropTopLeft, new Size(cropWidth, cropHeight));

            UpdateCropBounds(newBounds);
        }

        public void UpdateCropBounds(Rect newBounds)
        {
            ThrowIfInvalidResolution();

            CropBounds = newBounds;
        }

        /// <summary>
        /// Every crop update requires a positive VideoResolution, which each snapshot sets. Until
        /// then these methods throw InvalidOperationException, which the drag handler catches and
        /// logs.
        /// </summary>
        private void ThrowIfInvalidResolution()
        {
            if (!IsValidResolution(VideoResolution))
            {
                Log.Warn($"Invalid resolution {VideoResolution}.");
                throw new InvalidOperationException("No valid VideoResolution detected.");
            }
        }

        private bool IsValidResolution(Size resolution)
        {
            return resolution.Width > 0 && resolution.Height > 0;
        }

        /// <summary>
        /// Timer callback. Each attempt gets its own token source, and any exception from the
        /// bounded wait cancels the token so the snapshot call can stop.
        /// </summary>
        private async void UpdateSnapshot(object sender, System.EventArgs e)
        {
            using (CancellationTokenSource cancelTokSrc = new CancellationTokenSource())
            {
                try
                {
                    await UpdateSnapshot(cancelTokSrc.Token).TimeoutAfter(MAX_SNAPSHOT_WAIT);
                }
                catch (Exception)
                {
                    // Exit the snapshot. This will occur with slow connections
                    cancelTokSrc.Cancel();
                }
            }
        }

        /// <summary>
        /// Takes the snapshot and stores the image before checking for cancellation, so a cancelled
        /// attempt still shows its image but leaves VideoResolution unchanged. The BitmapSource
        /// Width and Height become the resolution, and any failure is logged at debug level and
        /// swallowed.
        /// </summary>
        public async Task UpdateSnapshot(CancellationToken cancelTok)
        {
            if (Snapshotter == null)
            {
                Log.Debug("Could not update snapshot, Snapshotter is null.");
                return;
            }

            try
            {
                PipImage = await Snapshotter.TakeSnapshotAsync(cancelTok, "");
                cancelTok.ThrowIfCancellationRequested();

                VideoResolution = new Size(PipImage.Width, PipImage.Height);
            }
            catch (Exception e)
            {
                Log.DebugException("Failed to update Snapshot.", e);
            }
        }

        /// <summary>
        /// Scales the fractional crop onto the map in pixels. Example: a 200×100 map and a crop of
        /// (0.25, 0.1, 0.5, 0.5) give Col0 50, Col1 100, Row0 10 and Row1 50.
        /// </summary>
        private void ProcessCropBounds()
        {
            double left = CropBounds.X;
            double width = CropBounds.Width;
            double top = CropBounds.Y;
            double height = CropBounds.Height;

            Col0 = Math.Round(ZoomMapWidth * left);
            Col1 = Math.Round(ZoomMapWidth * width);

            Row0 = Math.Round(ZoomMapHeight * top);
            Row1 = Math.Round(ZoomMapHeight * height);
        }

        /// <summary>
        /// Disposes any earlier subscription first, so repeated calls never leave two handlers; the
        /// initial Disposable.Empty makes the first dispose harmless.
        /// </summary>
        private void SubscribeToDragging()
        {
            UnsubscribeFromDragging();

            _pipWindowDraggingSubscription = _pipWindowDraggingObservable
                .Sample(DRAG_UPDATE_FREQUENCY)
                .Subscribe(OnPipWindowDragging);
        }

        private void UnsubscribeFromDragging()
        {
            _pipWindowDraggingSubscription.Dispose();
        }

        /// <summary>
        /// Moves the box by the pointer movement since the last sample, clamped so it stays inside
        /// the map on both axes. Example: with width 200, Col1 100 and Col0 90, a move of +20 would
        /// end at 210, so Col0 becomes 100. The crop is then recentred on the pointer as map
        /// fractions; when that goes through, the CropBounds setter recomputes Col0 and Row0 from
        /// the new crop.
        /// </summary>
        private void OnPipWindowDragging(Point mouseCoord)
        {
            double xCenter = mouseCoord.X / ZoomMapWidth;
            double yCenter = mouseCoord.Y / ZoomMapHeight;

            if (Col0 + mouseCoord.X - _lastMousePosition.X < 0)
            {
                Col0 = 0;
            }
            else if (Col0 + mouseCoord.X - _lastMousePosition.X + Col1 > ZoomMapWidth)
            {
                Col0 = ZoomMapWidth - Col1;
            }
            else
            {
                Col0 += (mouseCoord.X - _lastMousePosition.X);
            }

            if (Row0 + mouseCoord.Y - _lastMousePosition.Y < 0)
            {
                Row0 = 0;
            }
            else if (Row0 + mouseCoord.Y - _lastMousePosition.Y + Row1 > ZoomMapHeight)
            {
                Row0 = ZoomMapHeight - Row1;
            }
            else
            {
                Row0 += (mouseCoord.Y - _lastMousePosition.Y);
            }

            try
            {
                UpdateCropBounds(xCenter, yCenter);
            }
            catch (Exception exception)
            {
                Log.DebugException(exception);
            }

            // Stored even when the crop update failed, so the next delta is measured from this
            // point.
            _lastMousePosition = mouseCoord;
        }

        /// <summary>
        /// Zoom returns to 1 and the crop to DigitalPtzUtils.EmptyRect. The work is synchronous, so
        /// the returned task is already complete.
        /// </summary>
        public Task Reset()
        {
            ZoomLevel = 1;
            CropBounds = DigitalPtzUtils.EmptyRect;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Stops snapshots, ends this model's drag sampling and drops the Snapshotter reference.
        /// </summary>
        public void Cleanup()
        {
            StopSnapShotTimer();
            UnsubscribeFromDragging();
            Snapshotter = null;
        }
    }
}
