using System;
using System.Collections.Generic;
using System.Configuration;
using Microsoft.Win32;
using Dranetia.Phoenix.Common.Dialogs;
using System.Windows;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.ViewModel;
using Dranetia.Phoenix.Common.Services.ModalDialog;
using Dranetia.Phoenix.Common.Logging;
using WinForms = System.Windows.Forms;

namespace Dranetia.Phoenix.Common.Windows
{
    public class CommonGlobalWindowManager : ICommonGlobalWindowManager
    {
        protected readonly IModalDialogService _modalDialogService;

        public CommonGlobalWindowManager(IModalDialogService modalDialogService)
        {
            _modalDialogService = modalDialogService;
        }

        #region Implementation of ICommonGlobalWindowManager

        /// <summary>
        /// Shows an open file dialog to allow the user to choose a file to open
        /// </summary>
        /// <param name="title">Title bar text</param>
        /// <param name="filter">Initial filter, e.g. "Tour Files (*.ptz)|*.ptz| All files (*.*)|*.*"</param>
        /// <returns>The file name or null if cancelled</returns>
        public string ShowOpenFileDialog(string title, string defaultExt, string filter, string defaultPath = null)
        {
            var dialog = new OpenFileDialog();
            dialog.DefaultExt = defaultExt;
            dialog.Filter = filter;
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.Title = title;
            dialog.Multiselect = false;
            // RestoreDirectory puts the process working directory back after the dialog closes, so
            // relative paths elsewhere are unaffected.
            dialog.RestoreDirectory = true;

            // A blank or whitespace default path leaves the dialog to choose its own starting
            // folder.
            if (!string.IsNullOrWhiteSpace(defaultPath))
            {
                dialog.InitialDirectory = defaultPath;
            }

            var result = _modalDialogService.ShowModalDialog(dialog);

            // A null result from the dialog service counts as cancelled.
            if (result.GetValueOrDefault())
            {
                var file = dialog.FileName;
                // Guards against an accepted dialog that still reports an empty file name,
                // returning null as if cancelled.
                if (file.HasValue())
                    return file;
            }
            return null;
        }

        /// <summary>
        /// Shows an open file dialog that allows the user to select multiple files to open
        /// </summary>
        /// <param name="title">Title bar text</param>
        /// <param name="defaultExt"></param>
        /// <param name="filter">Initial filter, e.g. "Dll Files (*.dll)|*.dll| All files (*.*)|*.*"</param>
        /// <returns>An enumeration of the selected files or an empty enumeration if cancelled</returns>
        public IEnumerable<string> ShowOpenFilesDialog(string title, string defaultExt, string filter, string defaultPath = null)
        {
            var results = new List<string>();

            var dialog = new OpenFileDialog
            {
                DefaultExt = defaultExt,
                Filter = filter,
                CheckFileExists = true,
                CheckPathExists = true,
                Title = title,
                Multiselect = true,
                RestoreDirectory = true
            };          

            if (!string.IsNullOrWhiteSpace(defaultPath))
            {
                dialog.InitialDirectory = defaultPath;
            }

            var result = _modalDialogService.ShowModalDialog(dialog);

            // Cancel or a null result returns the empty list, never null.
            if (result.GetValueOrDefault())
            {
                foreach (var file in dialog.FileNames)
                {
                    results.Add(file);
                }
            }
            return results;
        }

        public string ShowSelectFolderDialog(string defaultPath = null)
        {
            var dialog = new WinForms.FolderBrowserDialog();
            if (!string.IsNullOrWhiteSpace(defaultPath))
            {
                dialog.SelectedPath = defaultPath;
            }

            // The Windows Forms dialog reports DialogResult rather than bool?, so only OK returns
            // a path.
            var result = _modalDialogService.ShowModalDialog(dialog);

            if (result == WinForms.DialogResult.OK)
            {
                return dialog.SelectedPath;
            }
            return null;
        }

        public virtual void ShowErrorDialog(ErrorDialogViewModel viewModel)
        {
            // Topmost keeps the error above other always-on-top video windows; owner and startup
            // location come from the caller's view model.
            var dialog = new ErrorDialog(viewModel)
            {
                Topmost = true,
                WindowStartupLocation = viewModel.WindowStartupLocation,
                Owner = viewModel.DialogOwner
            };

            _modalDialogService.ShowModalDialog(dialog);
        }

        /// <summary>
        /// Moves a window to a specified left and top and resizes it if required to fit within the current monitors combined work area bounds
        /// </summary>
        /// <param name="window">The window to move/resize</param>
        /// <param name="left">The intended left of the window</param>
        /// <param name="top">The intended top of the window</param>
        /// <param name="width">The intended width of the window</param>
        /// <param name="height">The intended height of the window</param>
        public static void MoveAndResizeWindow(Window window, double? left, double? top, double? width = null, double? height = null)
        {
            // The false argument is passed through to the helper unchanged; see its constructor
            // for meaning.
            new MoveWindowHelper(window, false).MoveAndResizeWindow(left, top, width, height);
        }

        /// <summary>
        /// Creates a window of the specified type and shows it as a modeless window
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="windowPositionSettingKey">The key to lookup and save window settings from the specified app settings,, pass null or don't save or restore size and position of the window</param>
        /// <param name="viewModel">The datacontext for the window, if set to null, the DataContext of the window, if set, will be set to a view model of the type specified in <see cref="WindowViewModelAttribute"/>, which must also derive from <see cref="CommonViewModelBase"/> if this is specified</param>
        /// <param name="appSettings">Needed only when a settings key for saving window position and size is specified, the application settings to use to look up the window position settings, ignored if windowPositionSettingKey is null</param>
        /// <param name="owner">If specified, the owner window of the window being shown</param>
        /// <returns>The created and shown window of the specified type</returns>
        public T ShowWindow<T>(string windowPositionSettingKey = null, CommonViewModelBase viewModel = null, ApplicationSettingsBase appSettings = null, Window owner = null) where T : Window
        {
            var window = CreateWindow<T>(viewModel, owner);

            WindowSaveRestorePositionHelper windowSaveRestorePositionHelper = null;
            // Position is only saved and restored when both a key and settings are supplied;
            // either missing shows the window at its default place.
            if(windowPositionSettingKey.HasValue() && appSettings != null)
            {
                // The helper must be attached before Show so it can apply the saved position
                // before the window first appears.
                windowSaveRestorePositionHelper = new WindowSaveRestorePositionHelper(window, windowPositionSettingKey, appSettings);    
            }
          
            window.Show();

            if (windowSaveRestorePositionHelper != null)
            {
                // Called after Show because some placement work needs the window to be visible.
                windowSaveRestorePositionHelper.OnWindowShown();
            }
           
            return window;
        }

        /// <summary>
        /// Creates a window of the specified type and shows it as a modeless window
        /// </summary>
        /// <typeparam name="T">The type of window to show.</typeparam>
        /// <param name="viewModel">The datacontext for the window, if set to null, the DataContext of the window, if set, will be set to a view model of the type specified in <see cref="WindowViewModelAttribute"/>, which must also derive from <see cref="CommonViewModelBase"/> if this is specified.</param>
        /// <param name="owner">If specified, the owner window of the window being shown</param>
        /// <returns>The created window of the specified type.</returns>
        public T CreateWindow<T>(CommonViewModelBase viewModel = null, Window owner = null) where T : Window
        {
            return WindowExtensions.CreateWindow<T>(viewModel, owner);
        }

        /// <summary>
        /// Closes the specified window.
        /// </summary>
        /// <param name="window">The the window to close.</param>
        public void CloseWindow(Window window)
        {
            window.Close();
        }

        public bool? ShowConfirmationDialog(ConfirmationDialogViewModel viewModel)
        {
            // Captured outside the lambda; only centre-screen is ever used.
            WindowStartupLocation dialogStartupLocation;

            try
            {
                // Throws a NullReferenceException when no WPF application exists, which the catch
                // turns into false.
                Application app = Application.Current;
                dialogStartupLocation = WindowStartupLocation.CenterScreen;

                // Dialog creation is marshalled to the UI thread so this can be called from any
                // thread; the caller blocks until it closes.
                return app.Dispatcher.Invoke(() =>
                {
                    var dialog = new ConfirmationDialog(viewModel)
                    {
                        Topmost = true,
                        WindowStartupLocation = dialogStartupLocation
                    };

                    return _modalDialogService.ShowModalDialog(dialog);
                });
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as a refusal, never as an exception to the
                // caller.
                Log.WarnException(ex);
                return false;
            }
            finally
            {
                // The view model is cleaned up on every path, so it must not be reused after this
                // call.
                viewModel.Cleanup();
            }
        }

        #endregion
    }
}
