/*
 * Keeps a list of the modal dialogs that have loaded and not yet closed, ordered so that the last
 * entry is the one most recently loaded or activated, and uses it to pick an owner for each dialog
 * it shows. Callers report a dialog's loading and activation through the On... methods, and a
 * Closed handler attached on load removes the dialog again. WPF windows and both kinds of common
 * dialog take their owner from FindOwner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using Dranetia.Phoenix.Common.Dialogs;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Services.ModalDialog
{
    /// <summary>
    /// Shows modal dialogs owned by the most recent open modal dialog, else by the application's
    /// active or main window, so a new dialog never hides behind an older one.
    /// </summary>
    public class ModalDialogService : IModalDialogService
    {
        private readonly List<Window> _openModalDialogs = new List<Window>();

        public bool? ShowModalDialog(Window window)
        {
            // An owner set earlier, such as the one passed to the generic overload, is kept; only
            // an ownerless window gets one found.
            if (window.Owner == null)
                window.Owner = FindOwner(window);

            if (window is ISupportModalDialogService supportsService)
                supportsService.ShownBy = ModalDialogShownByType.ModalDialogService;

            return window.ShowDialog();
        }

        public System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.CommonDialog dialog)
        {
            // Passing null excludes no window from the search; without an owner the dialog opens
            // unowned.
            var owner = FindOwner(null);
            return owner == null
                ? dialog.ShowDialog()
                : dialog.ShowDialog(new OwnerHandle(new WindowInteropHelper(owner).Handle));
        }

        public bool? ShowModalDialog(Microsoft.Win32.CommonDialog dialog)
        {
            var owner = FindOwner(null);
            return owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
        }

        public bool? ShowModalDialog<T>(CommonViewModelBase viewModel = null, Window owner = null, WindowStartupLocation? startupLocation = null) where T : Window
        {
            // T must have a public parameterless constructor, or Activator throws.
            var window = Activator.CreateInstance<T>();
            if (viewModel != null)
                window.DataContext = viewModel;
            if (owner != null)
                window.Owner = owner;
            if (startupLocation.HasValue)
                window.WindowStartupLocation = startupLocation.Value;

            return ShowModalDialog(window);
        }

        public void OnModalDialogLoaded(Window window)
        {
            // Loaded can fire more than once for one window; this check keeps a single entry and a
            // single Closed handler per window.
            if (_openModalDialogs.Contains(window))
                return;

            _openModalDialogs.Add(window);
            window.Closed += OnModalDialogClosed;
        }

        public void OnModalDialogActivated(Window window)
        {
            // The activated dialog becomes the most recent one, the owner of the next dialog.
            if (_openModalDialogs.Remove(window))
                _openModalDialogs.Add(window);
        }

        public void OnModalDialogDeactivated(Window window)
        {
            // A deactivated dialog stays open and keeps its place until it closes.
        }

        private void OnModalDialogClosed(object sender, EventArgs e)
        {
            var window = (Window)sender;
            // Unsubscribing leaves the service holding no handler on the closed window.
            window.Closed -= OnModalDialogClosed;
            _openModalDialogs.Remove(window);
        }

        private Window FindOwner(Window window)
        {
            // Skips the window being shown and dialogs no longer loaded. Example: with [A, B]
            // open, activating A reorders the list to [B, A], so A owns the next dialog.
            var recentDialog = _openModalDialogs.LastOrDefault(w => w != window && w.IsLoaded);
            if (recentDialog != null)
                return recentDialog;

            var application = Application.Current;
            if (application == null)
                return null;

            // Falls back to an active application window. The main window is used only if it is
            // loaded and is not the window itself. Otherwise null is returned.
            var active = application.Windows.OfType<Window>().FirstOrDefault(w => w != window && w.IsActive);
            if (active != null)
                return active;

            var main = application.MainWindow;
            return main != null && main != window && main.IsLoaded ? main : null;
        }

        private sealed class OwnerHandle : System.Windows.Forms.IWin32Window
        {
            public OwnerHandle(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; }
        }
    }
}
