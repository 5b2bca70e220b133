/*
 * A WPF view model for browsing the events of one connected system chosen from AllSystems, with
 * filtering, sorting, paging and per-event actions. Choosing a system logs out and runs
 * LoadSystem, which authenticates through the data adapter, loads the user and situation lists,
 * restores saved selections, starts listening and fetches the first page of events. Filter values
 * live in the EventViewerStateModel. Most filter changes go through ApplyCurrentFilterThrottled,
 * which waits 500 ms and is skipped while a state restore, a defer counter or cleanup is active.
 * Page loads (RefreshEvents) and pushed events (AddEventAsync) take turns on one semaphore and
 * change Events under the lock shared with the view.
 */
namespace Dranetia.Phoenix.Shared.EventViewer.Views
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using GalaSoft.MvvmLight.Command;
    using Dranetia.Phoenix.Common.Collections;
    using Dranetia.Phoenix.Common.Commands;
    using Dranetia.Phoenix.Common.Dialogs;
    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Phoenix.Common.Model;
    using Dranetia.Phoenix.Common.Resources;
    using Dranetia.Phoenix.Common.Threading;
    using Dranetia.Phoenix.Common.ViewModel;
    using Dranetia.Phoenix.Common.Windows;
    using Dranetia.Phoenix.Interfaces.Log;
    using Dranetia.Phoenix.Shared.EventViewer.Data;
    using Dranetia.Phoenix.Shared.EventViewer.Extensions;
    using Dranetia.Phoenix.Shared.EventViewer.Models;
    using Dranetia.Phoenix.Shared.EventViewer.Utilities;

    public class EventViewerViewModel : CommonViewModelBase
    {
        /// <summary>
        /// Lets only one LoadSystem run at a time; a waiting call gives up after 30 seconds and
        /// returns false.
        /// </summary>
        private readonly SemaphoreSlim _systemSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Makes RefreshEvents and AddEventAsync take turns, so a page load and an incoming event
        /// never change Events and TotalEventCount at the same time.
        /// </summary>
        private readonly SemaphoreSlim _eventsSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Lock registered with EnableCollectionSynchronization for Events; every Clear, Add and
        /// AddOrUpdate on Events in this class is done inside it.
        /// </summary>
        private readonly object _eventsLock = new object();

        private readonly IEventViewerDataAdapter _dataAdapter;
        private readonly ICommonGlobalWindowManager _globalWindowManager;
        private bool _showFilter = true;
        private DateTimeRangeNullable _dateTimeRangeFilter;
        private bool _showLoading;
        private bool _startDateTimeCalendarIsOpen;
        private bool _endDateTimeCalendarIsOpen;
        /// <summary>
        /// Page mode read by RefreshEvents: true clears Events and asks for the first page, false
        /// asks for the next page and keeps what is loaded. It is set just before a refresh is
        /// started.
        /// </summary>
        private bool _getFromStart = true;
        private EventViewerEventModel _detailsItem;
        private bool _useFilter;
        /// <summary>
        /// True while ClearAllFilters or ApplyState install a whole state. ShouldDeferFilter then
        /// holds, so EventViewerState_PropertyChanged ignores changes and the selection handlers
        /// leave the state alone.
        /// </summary>
        private bool _applyingFiltersOrState;
        private EventViewerStateModel _lastAppliedState;
        private IList<EventViewerSituationModel> _situations = new List<EventViewerSituationModel>();
        private IList<ValueModel<string>> _situationCategories = new List<ValueModel<string>>();
        private IList<EventViewerUserModel> _users = new List<EventViewerUserModel>();
        private EventViewerUserModel _selectedUser;
        private ValueModel<string> _selectedCategory;
        private ValueModel<string> _selectedSituationName;
        private ConnectedSystemModel _selectedSystem;
        private EventViewerStateModel _eventViewerState;
        private EventViewerEventModel _selectedEvent;
        private IList _selectedEvents;
        private ConnectedSystemModel _connectedSystem;
        /// <summary>
        /// Throttles filter refreshes with a 500 ms delay; ApplyCurrentFilterThrottled stops it
        /// instead of scheduling while filtering is deferred.
        /// </summary>
        private readonly IActionDelayer _applyFilterDelayer = new ActionDelayer(TimeSpan.FromMilliseconds(500), false, true);
        /// <summary>
        /// Delays reselecting an updated event in AddEventAsync by 500 ms.
        /// </summary>
        private readonly IActionDelayer _selectEventDelayer = new ActionDelayer(TimeSpan.FromMilliseconds(500), false, true);
        /// <summary>
        /// Nesting counter for deferral: while above zero, ShouldDeferFilter is true. LoadSystem
        /// and OnSituationCategoryChanged raise it around their own work and lower it in finally
        /// blocks, using Interlocked.
        /// </summary>
        private int _deferApplyFilterCount;
        private int _totalEventCount;
        private ObservableCollection<EventSourceModel> _eventSourcesText;
        private ObservableCollection<EventSourceModel> _selectedEventSourcesTextList;
        private IComparer _eventSourcesTextSorter;
        private readonly IActionDelayer _filterTextChangedActionDelayer;
        private readonly IActionDelayer _selectedItemsCollectionChangedActionDelayer;
        private bool _lazyLoadingCompleted;
        private bool _isDataSourcesSearchResultTruncated;
        private bool _isDevicesSearchResultTruncated;
        /// <summary>
        /// Tri-state value of the in-progress checkbox for the current selection: true or false
        /// when every selected event with options agrees, null when they differ.
        /// </summary>
        private bool? _inProgressCheckboxState;
        public static ILogger Logger { get; set; }
        public RelayCommand ClearAllFiltersCommand { get; }
        public RelayCommand CloseCalendarsCommand { get; }
        public IAsyncCommand ToggleInProgressCommand { get; }
        public IAsyncCommand AcknowledgeSelectedCommand { get; }

        public ICommand ClosePluginCommand { get; }

        public ObservableCollection<ConnectedSystemModel> AllSystems { get; } = new ObservableCollection<ConnectedSystemModel>();
        /// <summary>
        /// Loaded events, keyed by EventId. The view reads it through EventsView; background tasks
        /// change it under _eventsLock.
        /// </summary>
        public ObservableKeyedList<string, EventViewerEventModel> Events { get; } = new ObservableKeyedList<string, EventViewerEventModel>(evt => evt.EventId);
        public IList<EventViewerEventDetailModel> EventDetails { get; } = new ObservableCollection<EventViewerEventDetailModel>();
        /// <summary>
        /// Property names used as the SortDescription key; UpdateSortDescription falls back to
        /// FriendlyTime when the state has no sort type.
        /// </summary>
        public IList<string> SortTypes { get; } = new List<string> { "FriendlyTime", "FriendlySeverity" };
        public IList<string> SortDirections { get; } = new List<string> { "Descending", "Ascending" };
        /// <summary>
        /// Rebuilt by GetSituationNames. The first entry has a null value and stands for all
        /// events.
        /// </summary>
        public IList<ValueModel<string>> SituationNames { get; } = new ObservableCollection<ValueModel<string>>();

        /// <summary>
        /// Order matters here: EventViewerState is assigned before EventsView is built and sorted,
        /// because UpdateSortDescription reads the state's SortDirection and needs EventsView. The
        /// state setter also hooks the state's PropertyChanged handler.
        /// </summary>
        public EventViewerViewModel(IEventViewerDataAdapter dataAdapter, ICommonGlobalWindowManager globalWindowManager, ILogger logger)
        {
            _dataAdapter = dataAdapter;
            _globalWindowManager = globalWindowManager;
            Logger = logger;
            _dataAdapter.EventReceived += OnEventReceived;

            ClearAllFiltersCommand = new RelayCommand(ExecuteClearAllFiltersCommand);
            CloseCalendarsCommand = new RelayCommand(Filter_CloseCalendars);
            ToggleInProgressCommand = new AsyncDelegateCommand<IList>(ExecuteToggleInProgressCommand, CanExecuteToggleInProgressCommand);
            AcknowledgeSelectedCommand = new AsyncDelegateCommand<IList>(ExecuteAcknowledgeSelectedCommand, CanExecuteAcknowledgeSelectedCommand);
            ClosePluginCommand = new RelayCommand(ExecuteClosePluginCommand);
            ShowDetailsCommand = new RelayCommand<EventViewerEventModel>(ExecuteShowDetailsCommand);
            CopyDetailsCommand = new RelayCommand(ExecuteCopyDetailsCommand);
            CloseDetailsCommand = new RelayCommand(ExecuteCloseDetailsCommand);
            ScrollChangedCommand = new RelayCommand<RoutedEventArgs>(ExecuteScrollChangedCommand);
            FilterTextChangedCommand = new RelayCommand<string>(ExecuteFilterTextChangedCommand);

            // Lets Events be changed from the background tasks that load and receive events while
            // the view reads it; the lock object is also taken by the code that changes Events.
            BindingOperations.EnableCollectionSynchronization(Events, _eventsLock);
            // Assigned through the property setter so EventViewerState_PropertyChanged is attached
            // to this first state.
            EventViewerState = new EventViewerStateModel();
            EventsView = new ListCollectionView(Events);
            // EventFilter is applied to each item of Events whenever the view refreshes, on top of
            // the server-side filtering done by GetEvents.
            EventsView.Filter = EventFilter;
            UpdateSortDescription();

            ShowClosePluginButton = dataAdapter.IsRunningAsPlugin;

            EventSourcesText = new ObservableCollection<EventSourceModel>();
            SelectedEventSourcesTextList = new ObservableCollection<EventSourceModel>();
            EventSourcesTextSorter = new EventSourceTextModelComparer();
            // Groups the source search results by their Type property in the default view that the
            // UI binds to.
            CollectionViewSource.GetDefaultView(EventSourcesText).GroupDescriptions.Add(new PropertyGroupDescription("Type"));
            // Changes to the chosen sources are written into the state by this handler.
            // SetAllFilters moves this subscription when it replaces the collection.
            SelectedEventSourcesTextList.CollectionChanged += SelectedEventSourcesTextListOnCollectionChanged;

            // Both delayers wait one second. The first one runs source searches and the second one
            // copies the chosen sources into the state.
            _filterTextChangedActionDelayer = new ActionDelayer(TimeSpan.FromSeconds(1), false, true);
            _selectedItemsCollectionChangedActionDelayer = new ActionDelayer(TimeSpan.FromSeconds(1), false, true);
            // Stays true except while ExecuteFilterTextChangedCommand is searching.
            LazyLoadingCompleted = true;
        }

        public IList<EventViewerSituationModel> Situations
        {
            get { return _situations; }
            private set { this.Set(ref _situations, value); }
        }

        public IList<ValueModel<string>> SituationCategories
        {
            get { return _situationCategories; }
            private set { this.Set(ref _situationCategories, value); }
        }

        public IList<EventViewerUserModel> Users
        {
            get { return _users; }
            private set { this.Set(ref _users, value); }
        }

        public ICollectionView EventsView { get; }

        /// <summary>
        /// A new user selection runs OnSelectedUserChanged, which writes the user into the state
        /// unless filtering is deferred.
        /// </summary>
        public EventViewerUserModel SelectedUser
        {
            get { return _selectedUser; }
            set
            {
                if (this.Set(ref _selectedUser, value))
                {
                    this.OnSelectedUserChanged();
                }
            }
        }

        public ValueModel<string> SelectedSituationCategory
        {
            get { return _selectedCategory; }
            set
            {
                if (this.Set(ref _selectedCategory, value))
                {
                    this.OnSituationCategoryChanged();
                }
            }
        }

        public ValueModel<string> SelectedSituationName
        {
            get { return _selectedSituationName; }
            set
            {
                if (this.Set(ref _selectedSituationName, value))
                {
                    this.OnSituationNameChanged();
                }
            }
        }

        public ConnectedSystemModel SelectedSystem
        {
            get { return _selectedSystem; }
            set
            {
                ConnectedSystemModel oldSelected = _selectedSystem;
                if (this.Set(ref _selectedSystem, value))
                {
                    this.OnSelectedSystemChanged(oldSelected);
                }
            }
        }


        /// <summary>
        /// Acts only when the new selection is null or differs from the system already connected.
        /// In that case it logs out and clears ConnectedSystem, which empties the user and
        /// situation lists. A non-null selection then starts a full load from the first page,
        /// handing the task to RunAsync instead of awaiting it. Choosing null only logs out.
        /// </summary>
        private void OnSelectedSystemChanged(ConnectedSystemModel previousSystem)
        {
            if (SelectedSystem == null || SelectedSystem != ConnectedSystem)
            {
                _dataAdapter.Logout();
                ConnectedSystem = null;

                if (SelectedSystem != null)
                {
                    _getFromStart = true;
                    LoadSystem(SelectedSystem).RunAsync();
                }
            }
        }

        public bool ShowFilter
        {
            get { return _showFilter; }
            set
            {
                if (this.Set(ref _showFilter, value))
                {
                    this.OnShowFilterChanged();
                }
            }
        }


        /// <summary>
        /// Copies the flag into the state so it is kept with the other view settings; ApplyState
        /// reads it back.
        /// </summary>
        private void OnShowFilterChanged()
        {
            EventViewerState.ShowFilter = ShowFilter;
        }


        public bool ShowClosePluginButton { get; set; }

        public bool UseFilter
        {
            get { return _useFilter; }
            set { this.Set(ref _useFilter, value); }
        }

        public bool StartDateTimeCalendarIsOpen
        {
            get { return _startDateTimeCalendarIsOpen; }
            set { this.Set(ref _startDateTimeCalendarIsOpen, value); }
        }

        public bool EndDateTimeCalendarIsOpen
        {
            get { return _endDateTimeCalendarIsOpen; }
            set { this.Set(ref _endDateTimeCalendarIsOpen, value); }
        }

        public EventViewerEventModel DetailsItem
        {
            get { return _detailsItem; }
            set { this.Set(ref _detailsItem, value); }
        }

        public ICommand ShowDetailsCommand { get; }

        public ICommand CopyDetailsCommand { get; }

        public ICommand CloseDetailsCommand { get; }

        /// <summary>
        /// Bound to the checkbox. ExecuteToggleInProgressCommand reads it as the target state for
        /// every selected event.
        /// </summary>
        public bool? InProgressCheckboxState
        {
            get => _inProgressCheckboxState;
            set => Set(ref _inProgressCheckboxState, value);
        }

        public EventViewerEventModel SelectedEvent
        {
            get { return _selectedEvent; }
            set { this.Set(ref _selectedEvent, value); }
        }

        /// <summary>
        /// The checkbox state is worked out again only when Set reports a new value for this
        /// property.
        /// </summary>
        public IList SelectedEvents
        {
            get { return _selectedEvents; }
            set
            {
                if (Set(ref _selectedEvents, value))
                {
                    UpdateInProgressState();
                }
            }
        }

        public bool ShowLoading
        {
            get { return _showLoading; }
            set { this.Set(ref _showLoading, value); }
        }

        public int TotalEventCount
        {
            get { return _totalEventCount; }
            set { this.Set(ref _totalEventCount, value); }
        }

        /// <summary>
        /// LoadSystem sets this to null at its start and to the loaded system in its finally block,
        /// so it holds the system even after a failed login.
        /// </summary>
        public ConnectedSystemModel ConnectedSystem
        {
            get { return _connectedSystem; }
            set
            {
                if (this.Set(ref _connectedSystem, value))
                {
                    ConnectedSystemChanged();
                }
            }
        }

        public ObservableCollection<EventSourceModel> EventSourcesText
        {
            get { return _eventSourcesText; }
            set { this.Set(ref _eventSourcesText, value); }
        }

        public ObservableCollection<EventSourceModel> SelectedEventSourcesTextList
        {
            get { return _selectedEventSourcesTextList; }
            set { this.Set(ref _selectedEventSourcesTextList, value); }
        }

        public ICommand ScrollChangedCommand { get; }

        public IComparer EventSourcesTextSorter
        {
            get { return _eventSourcesTextSorter; }
            set { this.Set(ref _eventSourcesTextSorter, value); }
        }

        public ICommand FilterTextChangedCommand { get; }

        public bool LazyLoadingCompleted
        {
            get
            {
                return _lazyLoadingCompleted;
            }
            set => Set(ref _lazyLoadingCompleted, value);
        }

        public bool IsDevicesSearchResultTruncated
        {
            get { return _isDevicesSearchResultTruncated; }
            set
            {
                Set(ref _isDevicesSearchResultTruncated, value);
            }
        }

        public bool IsDataSourcesSearchResultTruncated
        {
            get
            {
                return _isDataSourcesSearchResultTruncated;
            }
            set
            {
                Set(ref _isDataSourcesSearchResultTruncated, value);
            }
        }

        /// <summary>
        /// Only clears the lists; SelectedUser and the other selections keep their old objects
        /// until they are set again.
        /// </summary>
        private void ConnectedSystemChanged()
        {
            if (ConnectedSystem == null)
            {
                Situations = new List<EventViewerSituationModel>();
                SituationCategories = new List<ValueModel<string>>();
                Users = new List<EventViewerUserModel>();
            }
        }

     

        /// <summary>
        /// Builds the single sort key from the state. Any direction other than "Ascending" sorts
        /// descending. For example, a null SortType with "Ascending" gives FriendlyTime ascending,
        /// and "FriendlySeverity" with "Descending" gives FriendlySeverity descending.
        /// </summary>
        private void UpdateSortDescription()
        {
            var sortOrder = EventViewerState.SortDirection.Equals("Ascending") ? ListSortDirection.Ascending : ListSortDirection.Descending;
            var hideBy = EventViewerState.SortType ?? "FriendlyTime";

            var desc = new SortDescription(hideBy, sortOrder);

            // The first call adds the key; later calls replace index 0, so the view never holds
            // more than the one key set here.
            if (EventsView.SortDescriptions.Count == 0)
            {
                EventsView.SortDescriptions.Add(desc);
            }
            else
            {
                EventsView.SortDescriptions[0] = desc;
            }
        }

        public DateTimeRangeNullable DateTimeRangeFilter
        {
            get { return _dateTimeRangeFilter; }
            set
            {
                if (this.Set(ref _dateTimeRangeFilter, value))
                {
                    this.OnDateTimeRangeFilterChanged();
                }
            }
        }


        /// <summary>
        /// Only a valid range is written to the state, as UTC, followed by a throttled refresh. An
        /// invalid range is logged and leaves the state's dates as they were.
        /// </summary>
        private void OnDateTimeRangeFilterChanged()
        {
            if (_dateTimeRangeFilter?.IsValid ?? false)
            {
                EventViewerState.StartDateTimeFilter = DateTimeRangeFilter.Start?.ToUniversalTime();
                EventViewerState.EndDateTimeFilter = DateTimeRangeFilter.End?.ToUniversalTime();
                ApplyCurrentFilterThrottled();
            }
            else
            {
                Logger.Info("DateTimeRangeFilter not applied because it is not valid.");
            }
        }


        /// <summary>
        /// While deferred the state is left alone. The throttled call that follows then stops any
        /// pending refresh instead of scheduling one.
        /// </summary>
        private void OnSelectedUserChanged()
        {
            if (!ShouldDeferFilter())
                EventViewerState.User = SelectedUser?.Value;

            ApplyCurrentFilterThrottled();
        }

        /// <summary>
        /// Writes the category and clears the name in the state. It then defers filtering while it
        /// clears SelectedSituationName and rebuilds SituationNames, so those steps schedule
        /// nothing. Once the counter drops, one throttled refresh covers the whole change. Example:
        /// choosing a category sets the state name to null; OnSituationNameChanged then sees the
        /// deferral, skips its state write and stops the delayer.
        /// </summary>
        private void OnSituationCategoryChanged()
        {
            if (!ShouldDeferFilter())
            {
                EventViewerState.SituationCategory = SelectedSituationCategory?.Value;
                EventViewerState.SituationName = null;
            }

            IncDeferApplyFilterCount();
            try
            {
                SelectedSituationName = null;
                GetSituationNames();
            }
            finally
            {
                DecDeferApplyFilterCount();
                ApplyCurrentFilterThrottled();
            }
        }

        private void IncDeferApplyFilterCount()
        {
            Interlocked.Increment(ref _deferApplyFilterCount);
        }

        private void DecDeferApplyFilterCount()
        {
            Interlocked.Decrement(ref _deferApplyFilterCount);
        }

        /// <summary>
        /// Starts the list with the all-events entry. With a category selected, it adds each
        /// situation whose SituationType begins with the category prefix from
        /// Utils.GetSituationCategory plus "/", ordered by friendly name. If the prefix were "A",
        /// then "A/x" would match and "AB/x" would not. With no category, only the all-events entry
        /// remains.
        /// </summary>
        public void GetSituationNames()
        {
            SituationNames.Clear();
            SituationNames.Add(new ValueModel<string>(null, PhoenixStrings.AllEventsLabel));

            if (SelectedSituationCategory?.Value.HasValue() ?? false)
            {
                foreach (var situation in Situations
                    .Where(situation => situation.SituationType.StartsWith(Utils.GetSituationCategory(SelectedSituationCategory.Value) + "/"))
                    .OrderBy(s => s.UserFriendlyName))
                {
                    SituationNames.Add(new ValueModel<string>(situation.SituationType, situation.UserFriendlyName));
                }
            }
        }

        /// <summary>
        /// Same pattern as the user handler: the state is written only when not deferred, and the
        /// throttled call either schedules a refresh or stops a pending one.
        /// </summary>
        private void OnSituationNameChanged()
        {
            if (!ShouldDeferFilter())
                EventViewerState.SituationName = SelectedSituationName?.Value;
            ApplyCurrentFilterThrottled();
        }


        /// <summary>
        /// Runs the source search through a one-second delayer. It clears the results, asks the
        /// adapter for devices and then data sources matching the text, copies the adapter's
        /// truncation flags, and fills EventSourcesText. LoadSystem calls it with an empty string
        /// to fill the first list. LazyLoadingCompleted is false while this runs and is reset in
        /// finally, even if the adapter throws.
        /// </summary>
        private void ExecuteFilterTextChangedCommand(string filterText)
        {
            _filterTextChangedActionDelayer.Stop();
            _filterTextChangedActionDelayer.Execute(async () =>
            {
                try
                {
                    LazyLoadingCompleted = false;

                    EventSourcesText.Clear();

                    var devices = await _dataAdapter.GetDevices(filterText);
                    var dataSources = await _dataAdapter.GetDataSources(filterText);
                    IsDevicesSearchResultTruncated = _dataAdapter.IsDevicesSearchResultTruncated;
                    IsDataSourcesSearchResultTruncated = _dataAdapter.IsDataSourcesSearchResultTruncated;

                    foreach (var device in devices)
                    {
                        EventSourcesText.Add(new EventSourceModel(device.Name, device.Ip, device.Id));
                    }

                    foreach (var dataSource in dataSources)
                    {
                        // A data source without a number is passed an empty string. Its DeviceId
                        // goes in too, so choosing it filters by its device.
                        EventSourcesText.Add(new EventSourceModel(dataSource.Name, dataSource.IP, dataSource.Number?.ToString() ?? string.Empty, dataSource.DeviceId));
                    }
                }
                finally
                {
                    LazyLoadingCompleted = true;
                }
            });
        }

        /// <summary>
        /// Handles <see cref="SelectedEventSourcesTextList"/> CollectionChanged event.
        /// This handler uses <see cref="_selectedItemsCollectionChangedActionDelayer"/> to
        /// ensure that the delayed action handles computation of the device ids list, making sure
        /// it doesn't happen more than once per call of this event handler by
        /// the delayer, when used consecutively.
        /// </summary>
        /// <param name="sender"><see cref="SelectedEventSourcesTextList"/> as ObservableCollection</param>
        /// <param name="e">Contains data related to collection change action</param>
        private void SelectedEventSourcesTextListOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _selectedItemsCollectionChangedActionDelayer.Stop();
            _selectedItemsCollectionChangedActionDelayer.Execute(() =>
            {
                // The device ids and a copy of the chosen models are stored as new lists, so later
                // edits to SelectedEventSourcesTextList do not change the state until this action
                // runs again.
                EventViewerState.DeviceIds = SelectedEventSourcesTextList.Select(item => item.DeviceId).ToList();
                EventViewerState.EventSourceModels = new List<EventSourceModel>(SelectedEventSourcesTextList);
                ApplyCurrentFilterThrottled();
            });
        }

        private void ExecuteCloseDetailsCommand()
        {
            DetailsItem = null;
        }

        /// <summary>
        /// Copies the text of SelectedEvent, not of DetailsItem. A clipboard failure is logged, and
        /// the details panel closes either way. Nothing happens when no event is selected.
        /// </summary>
        private void ExecuteCopyDetailsCommand()
        {
            if (SelectedEvent != null)
            {
                try
                {
                    Clipboard.SetText(SelectedEvent.GetDetailsText());
                }
                catch (Exception ex)
                {
                    Logger.Exception(ex);
                }
                DetailsItem = null;
            }
        }

        private void ExecuteShowDetailsCommand(EventViewerEventModel arg)
        {
            DetailsItem = arg;
        }

        private void ExecuteClosePluginCommand()
        {
            ClosePlugin();
        }

        /// <summary>
        /// Moves the PropertyChanged subscription from the old state object to the new one, so only
        /// the current state drives sorting and filtering.
        /// </summary>
        public EventViewerStateModel EventViewerState
        {
            get { return _eventViewerState; }
            set
            {
                EventViewerStateModel oldState = _eventViewerState;
                if (this.Set(ref _eventViewerState, value))
                {
                    if (oldState != null)
                    {
                        oldState.PropertyChanged -= EventViewerState_PropertyChanged;
                    }
                    if (_eventViewerState != null)
                    {
                        _eventViewerState.PropertyChanged += EventViewerState_PropertyChanged;
                    }
                }
            }
        }




        /// <summary>
        /// Ignored while a whole state is being installed. Only the flags and ranges listed below
        /// trigger a refresh from here; sort changes update the view's sort key first. User,
        /// situation, date and source values are written by this class's own handlers, which
        /// schedule their own refreshes.
        /// </summary>
        private void EventViewerState_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_applyingFiltersOrState)
                return;

            var handled = false;
            switch (e.PropertyName)
            {
                case nameof(EventViewerState.StartSeverityRange):
                case nameof(EventViewerState.EndSeverityRange):
                case nameof(EventViewerState.Acknowledged):
                case nameof(EventViewerState.NoActionNeeded):
                case nameof(EventViewerState.NeedsAttention):
                case nameof(EventViewerState.UserEventsOnly):
                case nameof(EventViewerState.InProgress):
                    handled = true;
                    break;
                case nameof(EventViewerState.SortType):
                case nameof(EventViewerState.SortDirection):
                    handled = true;
                    this.UpdateSortDescription();
                    break;
            }

            if (handled)
                this.ApplyCurrentFilterThrottled();
        }

        /// <summary>
        /// Every filter change funnels through here. While deferred, a pending run is stopped and
        /// nothing is scheduled; otherwise ApplyCurrentFilter is handed to the 500 ms delayer.
        /// ApplyCurrentFilter checks for deferral again when it runs.
        /// </summary>
        private void ApplyCurrentFilterThrottled()
        {
            if (ShouldDeferFilter())
            {
                _applyFilterDelayer.Stop();
                return;
            }

            _applyFilterDelayer.Execute(() =>
            {
                this.ApplyCurrentFilter();
            });
        }

        /// <summary>
        /// Any one of these deferral sources is enough: a state being installed, a positive defer
        /// counter, or a cleaned-up view model.
        /// </summary>
        private bool ShouldDeferFilter()
        {
            return _applyingFiltersOrState || _deferApplyFilterCount > 0 || IsCleanedUp;
        }

        /// <summary>
        /// Enabled only for a non-null selection that contains at least one event whose AckState is
        /// "ack_needed".
        /// </summary>
        private bool CanExecuteAcknowledgeSelectedCommand(IList arg)
        {
            if (arg == null)
            {
                return false;
            }
            return arg.OfType<EventViewerEventModel>().Any(evt => string.Equals(evt.AckState, "ack_needed"));

        }

        /// <summary>
        /// Only events needing acknowledgement are handled, but the confirmation depends on the
        /// size of the whole selection. Three selected events with one needing acknowledgement
        /// still prompt, while a single selected event never does. A dialog that returns null
        /// counts as a refusal. Events are acknowledged one at a time, each checked again first; a
        /// failure is logged and the loop continues.
        /// </summary>
        private async Task ExecuteAcknowledgeSelectedCommand(IList arg)
        {
            /* Acknowledge Selected Items Confirmation */
            var items = arg.OfType<EventViewerEventModel>().Where(evt => string.Equals(evt.AckState, "ack_needed")).ToList();
            if (items.Count == 0)
            {
                return;
            }

            bool result = true;

            if (arg.Count > 1) // prompt user if they are about to modify more than one selected event.
            {
                var confirmDialog = new ConfirmationDialogViewModel(PhoenixStrings.AckSelectedConfirmationTitle, PhoenixStrings.AckSelectedConfirmationBody, new DialogButtonCancel(), new DialogButtonDefault());
                result = _globalWindowManager.ShowConfirmationDialog(confirmDialog) ?? false;
            }

            if (result)
            {
                foreach (EventViewerEventModel item in items)
                {
                    try
                    {
                        if (string.Equals(item.AckState, "ack_needed"))
                        {
                            await item.Actions.AcknowledgeAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn($"Unable to acknowledge selected item: {ex}");
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the "Suppress" state for a single alarm/event.
        /// </summary>
        /// <param name="arg">A single EventViewerEventModel.</param>
        /// <param name="stateToToggleTo">Determines the state to toggle the suppress state to. True = suppress, false = unsupress.</param>
        /// <returns></returns>
        private async Task ToggleInProgress(EventViewerEventModel arg, bool? stateToToggleTo)
        {
            // There is no indeterminate state - the value should never be null.
            if (stateToToggleTo == null)
            {
                return;
            }

            // True suppresses and false unsuppresses; the null case has already returned.
            if (stateToToggleTo.GetValueOrDefault())
            {
                await arg.Actions.SuppressAsync();
            }
            else
            {
                await arg.Actions.UnSuppressAsync();
            }
        }

        /// <summary>
        /// Enabled for a non-null selection in which at least one event has options.
        /// </summary>
        private bool CanExecuteToggleInProgressCommand(IList arg)
        {
            if (arg == null)
            {
                return false;
            }

            return arg.OfType<EventViewerEventModel>().Any(evt => evt.HasOptions);
        }

        /// <summary>
        /// Toggles the suppress state for all selected alarms/events at once.
        /// </summary>
        /// <param name="arg">A list of all selected EventViewerEventModels.</param>
        /// <returns></returns>
        private async Task ExecuteToggleInProgressCommand(IList arg)
        {
            // The checkbox value is read once, so every event gets the same target state. When it
            // is null because the selection is mixed, each ToggleInProgress call returns without
            // acting. Unlike acknowledgement, failures here are not caught.
            var items = arg.OfType<EventViewerEventModel>().Where(evt => evt.HasOptions).ToList();
            bool? stateToToggleTo = InProgressCheckboxState;
            if (items.Count > 0)
            {
                foreach (EventViewerEventModel item in items)
                {
                    await ToggleInProgress(item, stateToToggleTo);
                }
            }
        }

        /// <summary>
        /// Passes the list straight to the data adapter.
        /// </summary>
        public void LaunchStreams(List<string> cameraList)
        {
            _dataAdapter.InitiateStreams(cameraList);
        }


        /// <summary>
        /// Unhooks the handlers before clearing the collections, so the clears schedule no filter
        /// work, and then stops all four delayers. Setting SelectedSystem to null logs out only if
        /// a system was selected. Clearing ConnectedSystem empties the lists before the base
        /// cleanup runs.
        /// </summary>
        public override void Cleanup()
        {
            if (EventViewerState != null)
            {
                EventViewerState.PropertyChanged -= EventViewerState_PropertyChanged;
            }

            SelectedEventSourcesTextList.CollectionChanged -= SelectedEventSourcesTextListOnCollectionChanged;
            EventSourcesText.Clear();
            SelectedEventSourcesTextList.Clear();
            _selectEventDelayer.Stop();
            _applyFilterDelayer.Stop();
            _filterTextChangedActionDelayer.Stop();
            _selectedItemsCollectionChangedActionDelayer.Stop();

            SelectedSystem = null;
            ConnectedSystem = null;

            base.Cleanup();
        }

        /// <summary>
        /// Refreshes at once instead of waiting for the throttle. This works because
        /// ClearAllFilters has already reset _applyingFiltersOrState.
        /// </summary>
        private void ExecuteClearAllFiltersCommand()
        {
            ClearAllFilters();
            ApplyCurrentFilter();
        }

        /// <summary>
        /// The flag keeps the state handlers quiet while the defaults go in. Called with no
        /// arguments, SetSystemDependentFilters selects the first user, category and name, and the
        /// flag is cleared in finally even if a step throws.
        /// </summary>
        private void ClearAllFilters()
        {
            _applyingFiltersOrState = true;
            try
            {
                SelectedEventSourcesTextList.Clear();
                SetAllFilters(new EventViewerStateModel());
                SetSystemDependentFilters();
            }
            finally
            {
                _applyingFiltersOrState = false;
            }
        }

        /// <summary>
        /// A new state object built from the given one becomes the live state, so later edits go to
        /// that object rather than the caller's. Setting DateTimeRangeFilter writes a valid range
        /// back into it as UTC; the refresh it asks for is skipped because callers hold the
        /// deferral flag.
        /// </summary>
        private void SetAllFilters(EventViewerStateModel state)
        {
            EventViewerState = new EventViewerStateModel(state);
            UpdateSortDescription();

            DateTimeRangeFilter = new DateTimeRangeNullable(EventViewerState.StartDateTimeFilter, EventViewerState.EndDateTimeFilter);

            // Saved sources replace the collection in one step. A collection built from the list
            // raises no CollectionChanged, and the handler is attached afterwards, so the copy
            // stays as saved. Without saved sources the current collection is cleared, which does
            // raise the handler.
            if (EventViewerState.EventSourceModels.Any())
            {
                if (SelectedEventSourcesTextList != null)
                {
                    SelectedEventSourcesTextList.CollectionChanged -= SelectedEventSourcesTextListOnCollectionChanged;
                }

                SelectedEventSourcesTextList = new ObservableCollection<EventSourceModel>(EventViewerState.EventSourceModels);

                SelectedEventSourcesTextList.CollectionChanged += SelectedEventSourcesTextListOnCollectionChanged;
            }
            else
            {
                SelectedEventSourcesTextList.Clear();
            }
        }

        /// <summary>
        /// A blank value selects the first entry of its list, a value with no match gives null, and
        /// each assignment runs its change handler. The category must be set before the name,
        /// because changing the category rebuilds SituationNames and clears the name; the name is
        /// then looked up in the rebuilt list.
        /// </summary>
        private void SetSystemDependentFilters(string user = null, string situationCategory = null, string situationName = null)
        {
            SelectedUser = user.IsNullOrWhitespace() ? Users.FirstOrDefault() : Users.FirstOrDefault(u => string.Equals(u.Value, user));
            SelectedSituationCategory = situationCategory.IsNullOrWhitespace() ? SituationCategories.FirstOrDefault() : SituationCategories.FirstOrDefault(c => string.Equals(c.Value, situationCategory));
            SelectedSituationName = situationName.IsNullOrWhitespace() ? SituationNames.FirstOrDefault() : SituationNames.FirstOrDefault(s => string.Equals(s.Value, situationName));
        }

        private void Filter_CloseCalendars()
        {
            StartDateTimeCalendarIsOpen = false;
            EndDateTimeCalendarIsOpen = false;
        }

        /// <summary>
        /// Updates the view from the given state.
        /// </summary>
        /// <param name="state">The state to apply to the view.</param>
        /// <remarks>This method doesn't cause Events to be refreshed/reloaded.</remarks>
        public void ApplyState(EventViewerStateModel state)
        {
            // Kept only in this field. The values are installed under the deferral flag; an
            // exception is logged rather than thrown, and the flag is reset in finally.
            _lastAppliedState = state;

            _applyingFiltersOrState = true;
            try
            {
                ShowFilter = state.ShowFilter;
                SetAllFilters(state);
            }
            catch (Exception ex)
            {
                Logger.Exception(ex);
            }
            finally
            {
                _applyingFiltersOrState = false;
            }
        }

        /// <summary>
        /// Refreshes the events.
        /// </summary>
        /// <param name="getFromStart">Determines whether to get from start (true) or get next (false).</param>
        public void ApplyCurrentFilter(bool getFromStart = true)
        {
            // Sets the page mode read by RefreshEvents and starts it without awaiting. false
            // fetches the next page, as on scroll.
            if (ShouldDeferFilter())
                return; // no point in looking up the current state

            _getFromStart = getFromStart;
            RefreshEvents().RunAsync();
        }

        /// <summary>
        /// True when any value differs from the defaults assumed here: no dates, no status flags,
        /// severity 1 to 10, no user, category or name, no devices, and FriendlyTime descending.
        /// For example, SortType "FriendlySeverity" gives true, and "FriendlyTime" with "Ascending"
        /// gives true. A null SortType adds nothing. RefreshEvents stores the result in UseFilter.
        /// </summary>
        public bool IsFilterSet()
        {
            return DateTimeRangeFilter?.Start != null
                   || DateTimeRangeFilter?.End != null
                   || EventViewerState.Acknowledged
                   || EventViewerState.NoActionNeeded
                   || EventViewerState.NeedsAttention
                   || EventViewerState.InProgress
                   || EventViewerState.StartSeverityRange > 1
                   || EventViewerState.EndSeverityRange < 10
                   || (!string.IsNullOrEmpty(SelectedUser?.Value) && SelectedUser.Value.HasValue())
                   || (!string.IsNullOrEmpty(SelectedSituationCategory?.Value) && SelectedSituationCategory.Value.HasValue())
                   || (!string.IsNullOrEmpty(SelectedSituationName?.Value) && SelectedSituationName.Value.HasValue())
                   || EventViewerState.UserEventsOnly
                   || EventViewerState.DeviceIds.Any()
                   || (EventViewerState.SortType != null && EventViewerState.SortType != "FriendlyTime")
                   || (EventViewerState.SortType != null && EventViewerState.SortType == "FriendlyTime" && EventViewerState.SortDirection != "Descending");
        }

        /// <summary>
        /// Returns false for a null system, a 30-second wait timeout or a wait exception, and in
        /// those cases changes nothing. Otherwise it clears details, events and the count, and
        /// defers filtering so the selection setters below write and schedule nothing. The saved
        /// user and situation values in the state therefore survive even when this system has no
        /// match. RefreshEvents is awaited directly because it bypasses the deferral check.
        /// </summary>
        public async Task<bool> LoadSystem(ConnectedSystemModel system, string userName = null, string password = null)
        {
            if (system == null)
            {
                Logger.Info("system is null.");
                return false;
            }

            try
            {
                if (!(await _systemSemaphore.WaitAsync(TimeSpan.FromSeconds(30))))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(ex);
                return false;
            }

            ConnectedSystem = null;
            ShowLoading = true;
            _getFromStart = true;
            DetailsItem = null;
            lock (_eventsLock)
            {
                Events.Clear();
            }
            TotalEventCount = 0;
            IncDeferApplyFilterCount();
            try
            {
                if (await _dataAdapter.Authenticate(system, userName, password))
                {
                    await _dataAdapter.LoadLists();

                    Situations = _dataAdapter.Situations;
                    SituationCategories = _dataAdapter.SituationCategories;
                    Users = _dataAdapter.Users;

                    // Starts the delayed source search with empty text so the source list is
                    // filled for the new system.
                    FilterTextChangedCommand.Execute(string.Empty);

                    SetSystemDependentFilters(EventViewerState.User, EventViewerState.SituationCategory, EventViewerState.SituationName);

                    await _dataAdapter.ListenForEvents();
                    await RefreshEvents();
                    return true;
                }
                Logger.Warn("Failed to connect to system " + system.Name + ":" + system.Id + ".");
            }
            catch (Exception ex)
            {
                Logger.Exception(ex);
            }
            finally
            {
                // Runs on success, failure and exception alike: loading ends, ConnectedSystem
                // becomes the requested system even after a failed login, the deferral is lifted
                // and the semaphore is released.
                ShowLoading = false;
                ConnectedSystem = system;
                DecDeferApplyFilterCount();
                _systemSemaphore.Release();
            }

            return false;
        }

        /// <summary>
        /// Waits for the events semaphore without a timeout. In first-page mode it closes details,
        /// clears Events and refreshes the view. It then asks the adapter for a page using the
        /// current state. When fetching the next page, events that Events.Contains reports as
        /// present are skipped with a debug log. If GetEvents throws, the loading flag is cleared
        /// and the semaphore released before the exception reaches the caller.
        /// </summary>
        private async Task RefreshEvents()
        {
            await _eventsSemaphore.WaitAsync();

            ShowLoading = true;
            try
            {
                if (_getFromStart)
                {
                    DetailsItem = null;
                    lock (_eventsLock)
                    {
                        Events.Clear();
                    }
                    EventsView.Refresh();
                }

                var events = await _dataAdapter.GetEvents(EventViewerState, _getFromStart);
                foreach (var evt in events)
                {
                    if (_getFromStart || !Events.Contains(evt))
                    {
                        lock (_eventsLock)
                        {
                            Events.Add(evt);
                        }
                    }
                    else
                    {
                        Logger.Debug($"Skipping existing event {evt.EventId} {evt.SituationType} {evt.FriendlyTime.ToLocalTime()}");
                    }
                }

                // Counts the events loaded so far in this view, not a total reported by the
                // adapter.
                TotalEventCount = Events.Count;
                UseFilter = IsFilterSet();
            }
            finally
            {
                ShowLoading = false;

                _eventsSemaphore.Release();
            }
        }

        /// <summary>
        /// Pushed events are dropped when the state ignores incoming events or after cleanup;
        /// otherwise they are merged in the background.
        /// </summary>
        private void OnEventReceived(object sender, EventViewerEventModel e)
        {
            if (EventViewerState.IgnoreIncomingEvents || IsCleanedUp)
            {
                return;
            }
            AddEventAsync(e).RunAsync();
        }

        /// <summary>
        /// The checks are repeated because the task may start after a state change or cleanup. The
        /// selected id is captured before the merge. If the incoming event replaces the selected
        /// one, it is selected again after the delay. TotalEventCount is increased by one for each
        /// event merged here.
        /// </summary>
        private async Task AddEventAsync(EventViewerEventModel e)
        {
            if (EventViewerState.IgnoreIncomingEvents || IsCleanedUp)
            {
                return;
            }

            await _eventsSemaphore.WaitAsync();

            try
            {
                var selectedId = string.Empty;
                if (SelectedEvent != null)
                {
                    selectedId = SelectedEvent.EventId;
                }
                lock (_eventsLock)
                {
                    Events.AddOrUpdate(e);
                }

                if (e.EventId == selectedId)
                {
                    //throttle selecting event so that the metadata changes have time to propagate before the user can view it.
                    _selectEventDelayer.Execute(() => { SelectedEvent = e; });
                }

                TotalEventCount++;
            }
            finally
            {
                _eventsSemaphore.Release();
            }
        }

        /// <summary>
        /// Runs for each item when EventsView refreshes. Anything that is not an event model is
        /// hidden, and an event is shown only when every check passes. User, category, name and
        /// sources come from the current selections, and dates come from DateTimeRangeFilter rather
        /// than from the state.
        /// </summary>
        private bool EventFilter(object item)
        {
            var evt = item as EventViewerEventModel;
            if (evt == null)
                return false;

            // all of these must pass through
            return
                evt.FilterDateRange(DateTimeRangeFilter)
                && evt.FilterStatus(EventViewerState.NeedsAttention, EventViewerState.InProgress, EventViewerState.Acknowledged, EventViewerState.NoActionNeeded)
                && evt.FilterSeverity(EventViewerState.StartSeverityRange, EventViewerState.EndSeverityRange)
                && evt.FilterUser(SelectedUser?.Name, EventViewerState.UserEventsOnly)
                && evt.FilterCategory(SelectedSituationCategory)
                && evt.FilterSourceText(SelectedEventSourcesTextList)
                && evt.FilterSituation(SelectedSituationCategory, SelectedSituationName);
        }

        /// <summary>
        /// Flushes the log after asking the adapter to close, so the close request is logged.
        /// </summary>
        public void ClosePlugin()
        {
            _dataAdapter.RequestClose();
            Logger.Info("Close Requested");
            Logger.Flush();
        }

        /// <summary>
        /// Systems are matched by Id. A known system is updated in place; a new one is appended.
        /// One is auto-selected only when nothing is selected and it is the only entry. Adding A
        /// and B to an empty list selects A, which starts its load, and only logs B.
        /// </summary>
        public void AddSystems(List<ConnectedSystemModel> addedSystems)
        {
            foreach (ConnectedSystemModel system in addedSystems)
            {
                var existing = AllSystems.FirstOrDefault(s => string.Equals(s.Id, system.Id));
                if (existing == null)
                {
                    AllSystems.Add(system);

                    if (SelectedSystem == null && AllSystems.Count == 1)
                    {
                        SelectedSystem = AllSystems[0];
                        Logger.Info("First System Added: " + system.Name + ":" + system.Id);
                    }
                    else
                    {
                        Logger.Info("System Added: " + system.Name + ":" + system.Id);
                    }
                }
                else
                {
                    existing.Update(system);
                    Logger.Info("System Updated: " + system.Name + ":" + system.Id);
                }
            }
        }

        /// <summary>
        /// Ids not already in AllSystems are ignored; matches are updated in place.
        /// </summary>
        public void UpdateSystems(List<ConnectedSystemModel> changedSystems)
        {
            foreach (ConnectedSystemModel system in changedSystems)
            {
                var existing = AllSystems.FirstOrDefault(s => string.Equals(s.Id, system.Id));
                if (existing != null)
                {
                    existing.Update(system);
                    Logger.Info("System Updated: " + system.Name + ":" + system.Id);
                }
            }
        }

        /// <summary>
        /// Removing the last system clears the selection, which logs out. Removing the selected
        /// system while others remain selects the first remaining one, which starts its load.
        /// Unknown ids are ignored.
        /// </summary>
        public void RemoveSystems(List<ConnectedSystemModel> removedSystems)
        {
            foreach (ConnectedSystemModel system in removedSystems)
            {
                ConnectedSystemModel existing = AllSystems.FirstOrDefault(s => string.Equals(s.Id, system.Id));
                if (existing != null)
                {
                    if (AllSystems.Remove(existing))
                    {
                        if (AllSystems.Count == 0)
                        {
                            SelectedSystem = null;
                            Logger.Info("Last System Removed: " + system.Name + ":" + system.Id);
                        }
                        else
                        {
                            if (existing.Equals(SelectedSystem))
                            {
                                SelectedSystem = AllSystems[0];
                            }
                            Logger.Info("System Removed: " + system.Name + ":" + system.Id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the next page when the user scrolls down and the bottom edge exactly reaches the
        /// extent height. The scroll viewer is then told to stay at its current offset.
        /// </summary>
        private void ExecuteScrollChangedCommand(RoutedEventArgs e)
        {
            var args = e as ScrollChangedEventArgs;
            if (args != null)
            {
                if ((args.VerticalChange > 0) && ((args.VerticalOffset + args.ViewportHeight) == args.ExtentHeight))
                {
                    ApplyCurrentFilter(false);
                    if (e.OriginalSource is ScrollViewer scroll)
                    {
                        scroll.ScrollToVerticalOffset(scroll.VerticalOffset);
                    }
                }
            }
        }

        /// <summary>
        /// Looks only at selected events that have options; with none, the checkbox is cleared to
        /// false. Otherwise it starts from the first event's InProgress and switches to null at the
        /// first difference. For example, [true, true] gives true and [true, false] gives null.
        /// </summary>
        private void UpdateInProgressState()
        {
            var items = SelectedEvents.OfType<EventViewerEventModel>().Where(evt => evt.HasOptions).ToList();
            if (items.Count == 0)
            {
                InProgressCheckboxState = false;
                return;
            }

            bool? value = items[0].InProgress;
            foreach (var item in items)
            {
                if (value != item.InProgress)
                {
                    value = null;
                    break;
                }
            }

            //	0	0	    0
            //	0	1	    null
            //	1	0	    null
            //	1	1	    1
            InProgressCheckboxState = value;
        }
    }
}
