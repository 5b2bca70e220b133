using System.Windows.Input;
using Dranetia.Phoenix.Common.Commands;
using Dranetia.Phoenix.Common.Components;

namespace Dranetia.Phoenix.Common.Playback
{
    /// <summary>
    /// Represents the view model that allows the user to control playback using the time jump bar.
    /// </summary>
    public interface ITimeJumpBarViewModel
    {
        #region Menu Commands
        /// <summary>
        /// Use this command to skip the playback back on the selected data source
        /// </summary>
        IAsyncCommand SkipBackCommand { get; }

        /// <summary>
        /// Gets a command to jump to a given time. This command takes a <see cref="DateTimeEventArgs"/> as its parameters
        /// </summary>
        IAsyncCommand<DateTimeEventArgs> JumpToTimeCommand { get; }

        /// <summary>
        /// Gets a command to close the JumpToTime popup window
        /// </summary>
        ICommand CloseJumpToTimeCommand { get; }
        #endregion Menu Commands

        /// <summary>
        /// move to live
        /// </summary>
        IAsyncCommand GoLiveCommand { get; }

        /// <summary>
        /// Gets or sets whether the jump to time popup is open.
        /// </summary>
        bool JumpToTimePopupIsOpen { get; set; }

        /// <summary>
        /// Gets the popup view model
        /// </summary>
        JumpToPopupViewModel JumpToPopupModel { get; }
    }
}
