/*
 * Holds the state behind the jump-to popup: the chosen Timestamp, which starts at the construction
 * time, a calendar toggle, and two keyboard-focus flags that the view copies in from its buttons.
 * The focus flags raise no change notification.
 */
using System;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Playback
{
    /// <summary>
    /// ViewModel for JumpToPopUp, this is held in the DataContext of the 
    /// Pop which is placed in Scrubber PopupButton ContentPopUp
    /// </summary>
    public class JumpToPopupViewModel : SeObservableObject
    {
        #region constructor

        public JumpToPopupViewModel()
        {
        }

        #endregion constructor

        #region vm properties

        private bool _showCalendar = false;
        private DateTime _timestamp = DateTime.Now;

        public DateTime Timestamp
        {
            get { return _timestamp; }
            set
            {
                // Notifies only on a real change, so the view's clamping does not re-raise for an
                // unchanged value.
                if (_timestamp != value)
                {
                    _timestamp = value;
                    NotifyPropertyChanged(nameof(Timestamp));
                }
            }
        }

        public bool IsCurrentTimeButtonKeyboardFocused { get; set; }

        public bool IsGoButtonKeyboardFocused { get; set; }

        public bool ShowCalendar { 
            get
            {
                return _showCalendar;
            } 
            set
            {
                // Unlike Timestamp, this notifies on every set, even when the value is the same.
                _showCalendar = value;
                NotifyPropertyChanged(nameof(ShowCalendar));
            }
        }

        #endregion vm properties
    }
}
