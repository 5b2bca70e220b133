/*
 * Drives the plugin panel that lists SDK events awaiting acknowledgment. Init wires the live event
 * handler, then loads the currently active events into EventList, whose default collection view
 * supplies sorting, filtering and the current item. Selection changes feed a debounced snapshot
 * fetch backed by a sliding cache. Acknowledgment removes confirmed events, and live SDK
 * notifications add or remove entries on the UI thread one at a time. Sort, filter, position and
 * preview state come from, and are saved to, the shared Utils settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using IxdeNor.Extensions;
using IxdeNor.Services.VxSdk;
using IxdeNor.Services.VxSdk.Types;
using EvviNo.Collections;
using EvviNo.Events;
using EvviNo.Interfaces;
using EvviNo.Models;
using EvviNo.Services.Pdk;
using EvviNo.Services.Pdk.Types;
using EvviNo.Types;
using NLog;
using Prism.Commands;

namespace EvviNo.ViewModels
{
    internal class PluginViewModel : BaseViewModel
    {
        #region Members
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Raised after Init has loaded the initial events, following a short extra delay.
        /// </summary>
        public event EventHandler InitComplete;

        /// <summary>
        /// Serialises width changes so each resize reads and writes PluginPositionInfo.Width
        /// without interleaving.
        /// </summary>
        private readonly object _resizeLock;

        private readonly IPdkSvc _pdk;

        private readonly IVxSdkSvc _vxSdk;


        private bool _showPreview;

        private IList<IVxEvent> _selectedEvents;

        private VxSnapshots _snapshots;

        /// <summary>
        /// Maps event Id to fetched VxSnapshots; entries expire after five idle minutes and are
        /// removed when their event is acknowledged.
        /// </summary>
        private MemoryCache _snapshotCache;

        /// <summary>
        /// Count of GetSnapshots calls still waiting out their delay; only the call that brings it
        /// back to zero goes on to fetch.
        /// </summary>
        private int _getSnapshotsRequests;

        private bool _isLoading;

        /// <summary>
        /// Lets only one live-event handler run its list update at a time, since the handler is
        /// async void and can be re-entered.
        /// </summary>
        SemaphoreSlim _semaphoreSdkEvent;

        #endregion Members

        #region Properties
        public DelegateCommand<bool?> ResizeLeftCmd { get; }

        public DelegateCommand ArrowToggledCmd { get; }

        public DelegateCommand AcknowledgeCmd { get; }

        public DelegateCommand<ICanScrollIntoView> ShowEventCmd { get; }

        public DelegateCommand<IList> SelectedEventChangedCmd { get; }

        public DelegateCommand DoubleClickCmd { get; }

        public DelegateCommand<ItemFilterModel> FilterChangedCmd { get; }

        public DelegateCommand JumpToCmd { get; }


        public EventCollection EventList { get; }

        public ICollectionView EventListCollection { get; }


        /// <summary>
        /// Number of items that pass the current filter in the view; ItemsCount counts all loaded
        /// events, and IsFiltering compares the two.
        /// </summary>
        public int ItemsFilterCount => (EventListCollection as ListCollectionView).Count;

        public int ItemsCount => EventList.Count;

        public bool IsFiltering => ItemsFilterCount != ItemsCount;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public bool ShowPreview
        {
            get => _showPreview;
            set => SetProperty(ref _showPreview, value);
        }

        public IList<IVxEvent> SelectedEvents
        {
            get => _selectedEvents;
            // Replacing the list re-evaluates the commands' CanExecute and re-raises the derived
            // selection and count properties through RaiseCanExecuteChanged.
            set => SetProperty(ref _selectedEvents, value, () => RaiseCanExecuteChanged(), nameof(SelectedEvents));
        }

        public IVxEvent SelectedEvent
        {
            // Yields an event only for a single selection; an empty or multiple selection gives
            // null, which disables ShowEventCmd and makes the jump and double-click actions do
            // nothing.
            get
            {
                IVxEvent value = null;

                if (SelectedEvents.Count == 1)
                {
                    value = SelectedEvents[0];
                }

                return value;
            }
        }

        public VxSnapshots Snapshots
        {
            get => _snapshots;
            set => SetProperty(ref _snapshots, value);
        }
        #endregion Properties

        #region Constructor
        public PluginViewModel(IPdkSvc pdk, IVxSdkSvc vxSdk)
        {
            _pdk = pdk;
            _vxSdk = vxSdk;

            _resizeLock = new object();

            _snapshotCache = new MemoryCache("_snapshotCache");

            _semaphoreSdkEvent = new SemaphoreSlim(1, 1);

            ShowPreview = true;

            SelectedEvents = new List<IVxEvent>();

            ShowPreview = Utils.I.Settings.ShowPreivew;

            EventList = new EventCollection();
            // Sorting, filtering and MoveCurrentTo calls all go through this view rather than
            // through EventList itself.
            EventListCollection = CollectionViewSource.GetDefaultView(EventList);

            ResizeLeftCmd = new DelegateCommand<bool?>(OnResizeLeft);
            ArrowToggledCmd = new DelegateCommand(OnArrowToggled);
            // Acknowledge needs at least one selected event and showing needs exactly one; both
            // are blocked while IsBusy is set.
            AcknowledgeCmd = new DelegateCommand(OnAcknowledge, () => SelectedEvents.Any() && !IsBusy);
            ShowEventCmd = new DelegateCommand<ICanScrollIntoView>(OnShowEvent, _ => SelectedEvent != null && !IsBusy);
            SelectedEventChangedCmd = new DelegateCommand<IList>(OnSelectedEventChanged);
            DoubleClickCmd = new DelegateCommand(OnDoubleClick);
            FilterChangedCmd = new DelegateCommand<ItemFilterModel>(OnFilterChanged);
            JumpToCmd = new DelegateCommand(OnJumpTo);
            EventAggregator.GetEvent<DataSourceChangedEvent>().Subscribe(OnDataSourceChanged);

            Init().RunAsync();
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Attaches the live handler and subscribes before fetching the active events, and applies
        /// the sort descriptions before the initial AddRange.
        /// </summary>
        private async Task Init()
        {
            IsLoading = true;

            _vxSdk.PelnoNixVxEvent += VxSdk_PelnoNixVxEvent;
            await _vxSdk.SubscribeToPelnoNixVxEvents();

            UpdateSort();

            var vxEvents = await _vxSdk.GetActivePelnoNixEvents();

            EventList.AddRange(vxEvents);

            RaiseCanExecuteChanged();

            IsLoading = false;

            await Task.Delay(100);

            InitComplete?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnOptionsUpdated()
        {
            UpdateSort();
        }

        /// <summary>
        /// Besides re-evaluating both commands, raises change notices for the selection and count
        /// properties, which have no backing fields of their own.
        /// </summary>
        protected override void RaiseCanExecuteChanged()
        {
            AcknowledgeCmd?.RaiseCanExecuteChanged();
            ShowEventCmd?.RaiseCanExecuteChanged();

            RaisePropertyChanged(nameof(SelectedEvent));
            RaisePropertyChanged(nameof(ItemsFilterCount));
            RaisePropertyChanged(nameof(ItemsCount));
            RaisePropertyChanged(nameof(IsFiltering));
        }

        private void OnArrowToggled()
        {
            ShowPreview = !ShowPreview;

            // Turning preview on fetches snapshots for the selected event. Turning it off still
            // calls GetSnapshots, which clears Snapshots and then skips the fetch because
            // ShowPreview is false.
            GetSnapshots().RunAsync();

            // The new state is written to settings and saved without awaiting.
            Utils.I.Settings.ShowPreivew = ShowPreview;
            Utils.I.SaveSettings().RunAsync();
        }

        private void OnSelectedEventChanged(IList selectedItems)
        {
            // Copies the bound control's selection into a typed list; setting SelectedEvents
            // refreshes the commands before snapshots are requested.
            SelectedEvents = selectedItems.Cast<IVxEvent>().ToList();

            GetSnapshots().RunAsync();
        }

        private void OnFilterChanged(ItemFilterModel model)
        {
            UpdateFilter(model);
        }

        /// <summary>
        /// The camera put on screen becomes the current one; the filter is applied again with it.
        /// </summary>
        private void OnDataSourceChanged(string dataSourceId)
        {
            Utils.I.CurrentDataSourceId = dataSourceId;
            // Refresh reruns the filter predicate, which reads CurrentDataSourceId when the filter
            // is limited to the current camera.
            EventListCollection.Refresh();
            RaiseCanExecuteChanged();
        }

        private async void OnJumpTo()
        {
            // Opens video for the selected event at its timestamp; OnDoubleClick makes the same
            // call without the time.
            if (SelectedEvent != null)
            {
                await _pdk.ShowVideo(SelectedEvent.DataSourceId, SelectedEvent.BoundingBox64, SelectedEvent.DateTime);
            }
        }

        private async Task GetSnapshots()
        {
            try
            {
                // Clears the preview at once, so a snapshot for the previous selection is not
                // shown during the wait.
                Snapshots = null;

                var selectedEvent = SelectedEvent;

                if (selectedEvent == null)
                {
                    return;
                }

                // Debounce: each call adds one and waits 500 ms, and only the call whose decrement
                // reaches zero continues. For example, selections at 0 ms and 200 ms push the
                // counter to 2. At 500 ms the first call drops it to 1 and stops; at 700 ms the
                // second drops it to 0 and fetches.
                Interlocked.Increment(ref _getSnapshotsRequests);
                await Task.Delay(500);

                if (Interlocked.Decrement(ref _getSnapshotsRequests) == 0)
                {
                    if (SelectedEvent == null)
                    {
                        return;
                    }

                    // Skips the fetch if the selection changed to another single event while
                    // waiting.
                    if (selectedEvent != SelectedEvent)
                    {
                        return;
                    }

                    Snapshots = null;

                    if (ShowPreview)
                    {
                        var cached = _snapshotCache.Get(selectedEvent.Id) as VxSnapshots;

                        if (cached != null)
                        {
                            Snapshots = cached;
                            return;
                        }

                        // Requests a 20-second window from 5 seconds before the event to 15
                        // seconds after it; an event at time T gives T-5 s to T+15 s.
                        var start = selectedEvent.DateTime.AddSeconds(-5);
                        var end = start.AddSeconds(20);

                        Snapshots = await _vxSdk.GetSnapshots(selectedEvent.DataSourceId, start, end);

                        // Only non-null results are cached, so a null result is requested again
                        // the next time.
                        if (Snapshots != null)
                        {
                            _snapshotCache.Add(new CacheItem(selectedEvent.Id, Snapshots), new CacheItemPolicy { SlidingExpiration = TimeSpan.FromMinutes(5) });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown, leaving Snapshots as last set.
                Log.Error(ex, "Threw while selecting an event and attempting to get the snapshots");
            }
        }

        private async void VxSdk_PelnoNixVxEvent(object sender, IVxEvent e)
        {
            // Matches by Id against a copy of the list. Events that need no acknowledgment and are
            // not listed are ignored before any thread switch.
            var existingEvent = EventList.ToList().FirstOrDefault(evt => evt.Id == e.Id);
            if (!e.AckRequired && existingEvent == null)
            {
                return;
            }

            // Re-posts the same call to the UI dispatcher when it is raised on another thread, so
            // list and view changes happen on the UI thread.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new EventHandler<IVxEvent>(VxSdk_PelnoNixVxEvent), sender, e);
                return;
            }

            await _semaphoreSdkEvent.WaitAsync();
            try
            {
                var updateCurrent = false;

                var selectedEvent = SelectedEvent;
                // An event that requires acknowledgment is appended; any other notification
                // reaching here refers to a listed event and removes it.
                if (e.AckRequired)
                {
                    var settings = Utils.I.Settings;

                    EventList.Add(e);

                    // With auto-select on, the new event becomes current when nothing is selected
                    // or when it would sort at or before the selected one. Under time-descending
                    // order that means an event as new or newer; under severity-descending, one
                    // with equal or higher RealSeverity; ascending orders use the reverse test.
                    if (settings.AutoSelectHigherPriority)
                    {
                        // if i'm viewing the details for an event and a higher priority / severity event comes
                        // in, select it
                        var select = false;

                        if (selectedEvent != null)
                        {
                            if (settings.SortType == SortType.Time)
                            {
                                switch (settings.SortDirection)
                                {
                                    case SortDirection.Desc:
                                        if (e.DateTime >= selectedEvent.DateTime)
                                        {
                                            select = true;
                                        }

                                        break;
                                    case SortDirection.Asc:
                                        if (e.DateTime <= selectedEvent.DateTime)
                                        {
                                            select = true;
                                        }

                                        break;
                                }
                            }
                            else if (settings.SortType == SortType.Severity)
                            {
                                switch (settings.SortDirection)
                                {
                                    case SortDirection.Desc:
                                        if (e.RealSeverity >= selectedEvent.RealSeverity)
                                        {
                                            select = true;
                                        }

                                        break;
                                    case SortDirection.Asc:
                                        if (e.RealSeverity <= selectedEvent.RealSeverity)
                                        {
                                            select = true;
                                        }

                                        break;
                                }
                            }
                        }

                        select = select || selectedEvent == null;

                        if (select)
                        {
                            EventListCollection.MoveCurrentTo(e);
                        }
                    }
                }
                else
                {
                    // If the removed event was the single selected one, the current item moves to
                    // the first remaining item in view order.
                    updateCurrent = selectedEvent == existingEvent;
                    EventList.Remove(existingEvent);
                }

                if (updateCurrent)
                {
                    EventListCollection.MoveCurrentToFirst();
                }

                RaiseCanExecuteChanged();
            }
            finally
            {
                _semaphoreSdkEvent.Release();
            }
        }

        private async void OnDoubleClick()
        {
            if (SelectedEvent != null)
            {
                await _pdk.ShowVideo(SelectedEvent.DataSourceId, SelectedEvent.BoundingBox64);
            }
        }

        /// <summary>
        /// Acknowledges each selected event in turn. Only events whose Ack returns true leave the
        /// list and the snapshot cache, so failed ones stay listed.
        /// </summary>
        private async void OnAcknowledge()
        {
            IsBusy = true;
            // Keeps the list captured before the loop; selection changes caused by removals assign
            // a new list rather than altering this one.
            var vxEvents = SelectedEvents;
            foreach (var vxEvent in vxEvents)
            {
                if (await vxEvent.Ack())
                {
                    EventList.Remove(vxEvent);
                    _snapshotCache.Remove(vxEvent.Id);
                }
            }

            EventListCollection.MoveCurrentToFirst();
            IsBusy = false;
        }

        private void OnShowEvent(ICanScrollIntoView scroller)
        {
            IsBusy = true;
            scroller.ScrollIntoView(SelectedEvent);
            IsBusy = false;
        }

        private void UpdateSort()
        {
            var settings = Utils.I.Settings;

            // Existing descriptions are cleared, so each call rebuilds the sort from the current
            // settings alone.
            EventListCollection.SortDescriptions.Clear();

            // https://docs.microsoft.com/en-us/dotnet/framework/wpf/data/how-to-sort-and-group-data-using-a-view#sortDescription
            // https://docs.microsoft.com/en-us/dotnet/api/system.collections.listsortdirection?view=netframework-4.6.1

            switch (settings.SortType)
            {
                case SortType.Severity:
                    // Severity sorting adds DateTime descending as a tie-breaker, so equal
                    // severities show newest first.
                    var dir = settings.SortDirection == SortDirection.Desc ? ListSortDirection.Ascending : ListSortDirection.Descending;

                    EventListCollection.SortDescriptions.Add(new SortDescription("Severity", dir));
                    EventListCollection.SortDescriptions.Add(new SortDescription("DateTime", ListSortDirection.Descending));
                    break;
                case SortType.Time:
                    var dir2 = settings.SortDirection == SortDirection.Asc ? ListSortDirection.Ascending : ListSortDirection.Descending;

                    EventListCollection.SortDescriptions.Add(new SortDescription("DateTime", dir2));
                    break;
            }
        }

        private void UpdateFilter(ItemFilterModel model)
        {
            // Both date and severity bounds are inclusive; From and To are converted to UTC before
            // comparison with each event's DateTime.
            Predicate<object> filter = obj =>
            {
                var include = true;

                var item = obj as IVxEvent;

                include = include && item.DateTime >= model.From.ToUniversalTime();
                include = include && item.DateTime <= model.To.ToUniversalTime();

                include = include && item.RealSeverity >= model.SeverityMin;
                include = include && item.RealSeverity <= model.SeverityMax;

                if (model.FilterCameraType == FilterCameraType.CurrentCamera)
                {
                    // Compared with the value at evaluation time, so OnDataSourceChanged can
                    // change the result with a plain Refresh.
                    include = include && item.DataSourceId == Utils.I.CurrentDataSourceId;
                }

                // Looks up the situation type whose Value equals the chosen EventType; the type
                // test applies only when that result passes IsValid.
                var type = IxdeNor.Services.VxSdk.Types.Const.PelnoNixSituationTypes.FirstOrDefault(s => s.Value == model.EventType).Value;

                if (type.IsValid())
                {
                    include = include && item.EventType == type;
                }

                return include;
            };

            // Refresh reapplies the filter to existing items, and the counts are re-raised so
            // IsFiltering updates.
            EventListCollection.Filter = filter;

            EventListCollection.Refresh();

            RaiseCanExecuteChanged();
        }

        private void OnResizeLeft(bool? left)
        {
            if (left == null)
            {
                return;
            }

            // Direction is mirrored when the panel is not on the right, so the same button grows
            // or shrinks the panel depending on its side.
            if (!IsRight)
            {
                left = !left;
            }

            lock (_resizeLock)
            {
                // Each step changes the width by 50, adding when the adjusted flag is true and
                // subtracting otherwise.
                var px = left.Value ? 50 : -50;

                Utils.I.Settings.PluginPositionInfo.Width += px;

                // Applies the new width through the PDK, then saves settings without awaiting.
                _pdk.SetPositionInfo(Utils.I.Settings.PluginPositionInfo);

                Utils.I.SaveSettings().RunAsync();
            }
        }
        #endregion Methods
    }
}
