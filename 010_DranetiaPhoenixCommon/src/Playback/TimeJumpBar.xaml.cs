/*
 * Hosts the jump-to-time popup button and its popup view, and exposes Range and a flag for
 * enabling the jump button. While loaded, it listens through the MVVM Light messenger for
 * ClosePopupMessage. It uses the popup view's DataContext as the token, so only messages sent with
 * that same token uncheck the popup button.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using Dranetia.Phoenix.Common.Components.PopupButtons;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Playback
{
    /// <summary>
    /// Interaction logic for TimeJumpBar.xaml
    /// Displays the Goto Time NumericUpDown and Jump time Buttons
    /// </summary>
    public partial class TimeJumpBar : UserControl
    {
        #region dependency properties

        // span
        public DateTimeRange? Range
        {
            get { return (DateTimeRange?)GetValue(RangeProperty); }
            set { SetValue(RangeProperty, value); }
        }

        public static readonly DependencyProperty RangeProperty =
            DependencyProperty.Register("Range", typeof(DateTimeRange?),
            typeof(TimeJumpBar), new FrameworkPropertyMetadata(null, null));

        // Enable/Disable the Jump to Time Button
        public bool IsJumpToTimeButtonEnabled
        {
            get { return (bool)GetValue(IsJumpToTimeButtonEnabledProperty); }
            set { SetValue(IsJumpToTimeButtonEnabledProperty, value); }
        }

        public static readonly DependencyProperty IsJumpToTimeButtonEnabledProperty =
            DependencyProperty.Register("IsJumpToTimeButtonEnabled", typeof(bool),
            typeof(TimeJumpBar), new FrameworkPropertyMetadata(true));

        #endregion dependency properties

        #region Constructor

        public TimeJumpBar()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region messenger

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The token is read once, at load. If the popup view's DataContext changes later, this
            // registration keeps the old token until the next unload and load.
            Messenger.Default.Register<ClosePopupMessage>(this,
                jumpToPopupView.DataContext, OnCloseJumpToPopupReceived);
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removes every registration this control holds, not only the ClosePopupMessage one.
            Messenger.Default.Unregister(this);
        }

        private void OnCloseJumpToPopupReceived(ClosePopupMessage msg)
        {
            // Must Set button to unchecked to stop the popup from being
            // displayed after closing
            jumpToPopupButton.IsChecked = false;
        }

        #endregion events
    }
}
