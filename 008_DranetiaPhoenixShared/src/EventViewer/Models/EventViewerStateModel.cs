/*
 * Holds the event viewer's filter and sort settings as observable properties: user, date range,
 * status flags, situation category and name, severity range, device IDs and event sources.
 * Defaults are sort by FriendlyTime descending, severities 1 to 10 and the filter shown. The copy
 * constructor takes a snapshot of another state, and the two severity setters keep the start no
 * greater than the end.
 */
using System;
using System.Collections.Generic;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public class EventViewerStateModel : SeObservableObject
    {
        private string _sortType = "FriendlyTime";
        private string _sortDirection = "Descending";
        private int _startSeverityRange = 1;
        private int _endSeverityRange = 10;
        private bool _showFilter = true;
        private string _user;
        private DateTime? _startDateTimeFilter;
        private DateTime? _endDateTimeFilter;
        private bool _acknowledged;
        private bool _ignoreIncomingEvents;
        private bool _noActionNeeded;
        private bool _needsAttention;
        private bool _inProgress;
        private bool _userEventsOnly;
        private List<string> _deviceIds = new List<string>();
        private List<EventSourceModel> _eventSourceModels = new List<EventSourceModel>();
        private string _situationCategory;
        private string _situationName;

        public EventViewerStateModel()
        {
            DeviceIds = new List<string>();
            EventSourceModels = new List<EventSourceModel>();
        }

        /// <summary>
        /// Copies every setting from state; the two lists are new List instances holding the same
        /// entries, so adding or removing items in the copy leaves the source untouched, while the
        /// EventSourceModel objects themselves stay shared. The source lists must not be null,
        /// since the List constructor throws on null.
        /// </summary>
        public EventViewerStateModel(EventViewerStateModel state)
        {
            ShowFilter = state.ShowFilter;
            User = state.User;
            StartDateTimeFilter = state.StartDateTimeFilter;
            EndDateTimeFilter = state.EndDateTimeFilter;
            Acknowledged = state.Acknowledged;
            IgnoreIncomingEvents = state.IgnoreIncomingEvents;
            NoActionNeeded = state.NoActionNeeded;
            NeedsAttention = state.NeedsAttention;
            InProgress = state.InProgress;
            UserEventsOnly = state.UserEventsOnly;
            SortType = state.SortType;
            SortDirection = state.SortDirection;
            SituationCategory = state.SituationCategory;
            SituationName = state.SituationName;
            // Start is set before End, and this still works when the source range lies above the
            // default end of 10: with start 12 and end 15, setting 12 first lifts End to 12, then
            // End becomes 15.
            StartSeverityRange = state.StartSeverityRange;
            EndSeverityRange = state.EndSeverityRange;
            DeviceIds = new List<string>(state.DeviceIds);
            EventSourceModels = new List<EventSourceModel>(state.EventSourceModels);
        }

        public bool ShowFilter
        {
            get => _showFilter;
            set => Set(ref _showFilter, value);
        }

        public string User
        {
            get => _user;
            set => Set(ref _user, value);
        }

        public DateTime? StartDateTimeFilter
        {
            get => _startDateTimeFilter;
            set => Set(ref _startDateTimeFilter, value);
        }

        public DateTime? EndDateTimeFilter
        {
            get => _endDateTimeFilter;
            set => Set(ref _endDateTimeFilter, value);
        }

        public bool Acknowledged
        {
            get => _acknowledged;
            set => Set(ref _acknowledged, value);
        }

        public bool IgnoreIncomingEvents
        {
            get => _ignoreIncomingEvents;
            set => Set(ref _ignoreIncomingEvents, value);
        }

        public bool NoActionNeeded
        {
            get => _noActionNeeded;
            set => Set(ref _noActionNeeded, value);
        }

        public bool NeedsAttention
        {
            get => _needsAttention;
            set => Set(ref _needsAttention, value);
        }

        public bool InProgress
        {
            get => _inProgress;
            set => Set(ref _inProgress, value);
        }

        public bool UserEventsOnly
        {
            get => _userEventsOnly;
            set => Set(ref _userEventsOnly, value);
        }

        public string SortType
        {
            get => _sortType;
            set => Set(ref _sortType, value);
        }

        public string SortDirection
        {
            get => _sortDirection;
            set => Set(ref _sortDirection, value);
        }

        public string SituationCategory
        {
            get => _situationCategory;
            set => Set(ref _situationCategory, value);
        }

        public string SituationName
        {
            get => _situationName;
            set => Set(ref _situationName, value);
        }

        public int StartSeverityRange
        {
            get => _startSeverityRange;
            set
            {
                // The clamp runs only when Set returns true; raising Start past End pulls End up
                // to it, so with 1 to 10, setting Start to 12 gives 12 to 12. The nested End
                // setter then finds Start not greater than End and stops there.
                if (Set(ref _startSeverityRange, value) && EndSeverityRange < _startSeverityRange)
                {
                    EndSeverityRange = _startSeverityRange;
                }
            }
        }

        public int EndSeverityRange
        {
            get => _endSeverityRange;
            set
            {
                // Mirror of the Start rule: lowering End below Start pulls Start down, so with 5
                // to 10, setting End to 3 gives 3 to 3.
                if (Set(ref _endSeverityRange, value) && StartSeverityRange > _endSeverityRange)
                {
                    StartSeverityRange = _endSeverityRange;
                }
            }
        }

        public List<string> DeviceIds
        {
            get => _deviceIds;
            // Only replacing the whole list goes through Set; adding to or removing from the
            // existing list does not pass through this setter.
            set => Set(ref _deviceIds, value);
        }

        public List<EventSourceModel> EventSourceModels
        {
            get => _eventSourceModels;
            set => Set(ref _eventSourceModels, value);
        }
    }
}
