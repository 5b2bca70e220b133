using System;
using System.Windows;
using Microsoft.Win32;
using System.Windows.Forms;
using Dranetia.Phoenix.Common.Dialogs;
using Dranetia.Phoenix.Common.ViewModel;
using CommonDialog = Microsoft.Win32.CommonDialog;

namespace Dranetia.Phoenix.Common.Services.ModalDialog
{
    /// <summary>
    /// Contract of a service that provides functionality for showing modal dialogs in
    /// separate modal-dialog manager windows.
    /// <para>Use this service to avoid firing of a window's Activated event when a modal
    /// dialog is shown by the window.</para>
    /// </summary>
    public interface IModalDialogService
    {
        /// <summary>
        /// Shows a <see cref="Window"/> in a modal dialog manager window.
        /// </summary>
        /// <param name="window">The window to be shown as modal dialog.</param>
        /// <returns>A <see cref="Nullable{Boolean}"/> value that indicates whether
        /// the others overload of ShowModalDialog() method returns true or false if
        /// provided window's DialogResult property is set no the ShowDialog()
        /// is called to set it; otherwise, the value of window's DialogResult
        /// property is returned. </returns>
        Nullable<bool> ShowModalDialog(Window window);

        /// <summary>
        /// Shows a winforms <see cref="CommonDialog"/> in a modal-dialog manager
        /// window.
        /// </summary>
        /// <param name="dialog">The dialog to be shown.</param>
        /// <returns>The Form.ShowDialog(IWin32Window) result.</returns>
        DialogResult ShowModalDialog(System.Windows.Forms.CommonDialog dialog);

        /// <summary>
        /// Shows a WPF <see cref="Microsoft.Win32.CommonDialog"/> in a modal-dialog manager
        /// window.
        /// </summary>
        /// <param name="dialog">The dialog to be shown.</param>
        /// <returns>The CommonDialog.ShowDialog() result.</returns>
        Nullable<bool> ShowModalDialog(CommonDialog dialog);

        /// <summary>
        /// Creates the specified window type and shows it in a modal-dialog manager window.
        /// </summary>
        /// <typeparam name="T">The window type to be shown.</typeparam>
        /// <param name="viewModel">Window's view model if given.</param>
        /// <param name="owner">Modal dialog owner window for the positionin purposes.</param>
        /// <param name="startupLocation">Window start-up location if given.</param>
        /// <returns>The dialog result of the shown window.</returns>
        Nullable<bool> ShowModalDialog<T>(CommonViewModelBase viewModel = null, Window owner = null,
            Nullable<WindowStartupLocation> startupLocation = null
            ) where T : Window;

        /// <summary>
        /// Should be called when a window becomes active (after the Activate() call)
        /// </summary>
        /// <param name="window">The window that has become active.</param>
        void OnModalDialogActivated(Window window);

        /// <summary>
        /// Should be called when a window becomes inactive (after the Deactivate() call)
        /// </summary>
        /// <param name="window">The window that has become inactive.</param>
        void OnModalDialogDeactivated(Window window);

        /// <summary>
        /// Should be called when a window becomes loaded (after the OnLoad() call)
        /// </summary>
        /// <param name="window">The window that has been loaded.</param>
        void OnModalDialogLoaded(Window window);
    }
}
