using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Threading;
using EvviNo.ViewModels;

namespace EvviNo.Views
{
    /// <summary>
    /// Alarm list, filter bar and the snapshot preview of the selected alarm.
    /// </summary>
    internal partial class PluginView
    {
        private readonly PluginViewModel _viewModel;

        private readonly DispatcherTimer _previewTimer = new DispatcherTimer();

        private int _previewFrame;

        public PluginView(PluginViewModel viewModel)
        {
            InitializeComponent();
            DataContext = _viewModel = viewModel;

            // The grid follows the collection's current item, so selecting the first one once the
            // list is loaded shows its preview.
            viewModel.InitComplete += (s, e) => Dispatcher.BeginInvoke(new Action(() => viewModel.EventListCollection.MoveCurrentToFirst()));
            viewModel.PropertyChanged += OnViewModelPropertyChanged;

            EventGrid.SelectionChanged += (s, e) => viewModel.SelectedEventChangedCmd.Execute(EventGrid.SelectedItems);
            EventGrid.MouseDoubleClick += (s, e) => viewModel.DoubleClickCmd.Execute();

            _previewTimer.Tick += (s, e) => ShowNextFrame();
        }

        /// <summary>
        /// Plays the snapshots in a loop, one frame per delay of the clip.
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(PluginViewModel.Snapshots))
            {
                return;
            }

            _previewTimer.Stop();
            _previewFrame = 0;
            Preview.Source = null;

            var snapshots = _viewModel.Snapshots;
            if (snapshots == null || snapshots.Images.Count == 0)
            {
                return;
            }

            ShowNextFrame();

            if (snapshots.Images.Count > 1)
            {
                _previewTimer.Interval = TimeSpan.FromMilliseconds(Math.Max(snapshots.DelayMs, 100));
                _previewTimer.Start();
            }
        }

        private void ShowNextFrame()
        {
            var images = _viewModel.Snapshots?.Images;
            if (images == null || images.Count == 0)
            {
                _previewTimer.Stop();
                return;
            }

            Preview.Source = (ImageSource)new ImageSourceConverter().ConvertFrom(images[_previewFrame++ % images.Count]);
        }
    }
}
