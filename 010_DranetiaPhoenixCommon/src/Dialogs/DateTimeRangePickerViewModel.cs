namespace Dranetia.Phoenix.Common.Dialogs
{
    using GalaSoft.MvvmLight.Command;
    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Phoenix.Common.ViewModel;

    /// <summary>
    /// Keeps two copies of the range. EditRange is bound while the user edits, and SetRange is the
    /// last committed value. The copies are separate objects, so cancelling can restore the
    /// committed value.
    /// </summary>
    public class DateTimeRangePickerViewModel : SeObservableObject
    {
        #region Private Members

        private DateTimeRangeNullable _setTimeRange;
        private DateTimeRangeNullable _editTimeRange;
        private bool _isShowing;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DateTimeRangePickerViewModel" /> class.
        /// </summary>
        public DateTimeRangePickerViewModel()
        {
            SetCommand = new RelayCommand(ExecuteSetCommand, CanExecuteSetCommand);
            CancelCommand = new RelayCommand(ExecuteCancelCommand);
            ShowingCommand = new RelayCommand(ExecuteShowingCommand);
            _editTimeRange = new DateTimeRangeNullable(null, null);
            _setTimeRange = new DateTimeRangeNullable(null, null);
        }

        #endregion

        #region Properties
        /// <summary>
        /// The date and time range to customize.
        /// </summary>
        public DateTimeRangeNullable EditRange
        {
            get
            {
                return _editTimeRange;
            }

            set
            {
                // Set returns true only when the reference changes, so replacing the whole range
                // is what re-evaluates the Set button.
                if (Set(ref _editTimeRange, value))
                {
                    SetCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// The custom date and time range that has been set.
        /// </summary>
        public DateTimeRangeNullable SetRange
        {
            get
            {
                return _setTimeRange;
            }

            set
            {
                Set(ref _setTimeRange, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the picker dialog is being shown.
        /// </summary>
        public bool IsShowing
        {
            get
            {
                return _isShowing;
            }

            set
            {
                Set(ref _isShowing, value);
            }
        }

        /// <summary>
        /// Gets the command called when the Set button is pressed.
        /// </summary>
        public RelayCommand SetCommand { get; }

        /// <summary>
        /// Gets the command called when the Cancel button is pressed.
        /// </summary>
        public RelayCommand CancelCommand { get; }

        /// <summary>
        /// Gets or sets the command called when the picker is showing.
        /// </summary>
        public RelayCommand ShowingCommand { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// The method called when the Set button is pressed.
        /// </summary>
        protected virtual void OnRangeSet()
        {
            // An invalid range is not committed, but the picker still closes. Callers then keep
            // the previous SetRange.
            if (EditRange.IsValid)
            {
                // A new object is created so that SetRange and EditRange never share one instance.
                // Edits after this point cannot change the committed range.
                SetRange = new DateTimeRangeNullable(EditRange.Start, EditRange.End);
            }

            IsShowing = false;
        }

        /// <summary>
        /// The method called when the Cancel button is pressed.
        /// </summary>
        protected virtual void OnCancelled()
        {
            // Cancelling throws away the edits by copying back the committed range, which also
            // re-evaluates the Set button.
            EditRange = new DateTimeRangeNullable(SetRange.Start, SetRange.End);
            IsShowing = false;
        }

        /// <summary>
        /// The command executed when the Cancel button is pressed.
        /// </summary>
        private void ExecuteCancelCommand()
        {
            OnCancelled();
        }

        /// <summary>
        /// The method to determine if the Set button can be pressed.
        /// </summary>
        private bool CanExecuteSetCommand()
        {
            return EditRange.IsValid;
        }

        /// <summary>
        /// The command executed when the Set button is pressed.
        /// </summary>
        private void ExecuteSetCommand()
        {
            OnRangeSet();
        }

        /// <summary>
        /// The command executed when the Picker is showing.
        /// </summary>
        private void ExecuteShowingCommand()
        {
            // Each time the picker opens, editing starts from the committed range, so edits left
            // over from an earlier session are dropped.
            EditRange = new DateTimeRangeNullable(SetRange.Start, SetRange.End);
        }

        #endregion
    }
}
