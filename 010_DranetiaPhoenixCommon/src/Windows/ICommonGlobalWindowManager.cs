using System.Collections.Generic;
using System.Configuration;
using System.Windows;
using Dranetia.Phoenix.Common.Dialogs;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// The window services of the client: file and folder pickers, windows for view models,
    /// confirmation and error dialogs. <see cref="CommonGlobalWindowManager"/> implements it.
    /// </summary>
    public interface ICommonGlobalWindowManager
    {
        string ShowOpenFileDialog(string title, string defaultExt, string filter, string defaultPath = null);

        IEnumerable<string> ShowOpenFilesDialog(string title, string defaultExt, string filter, string defaultPath = null);

        string ShowSelectFolderDialog(string defaultPath = null);

        void ShowErrorDialog(ErrorDialogViewModel viewModel);

        T ShowWindow<T>(string windowPositionSettingKey = null, CommonViewModelBase viewModel = null, ApplicationSettingsBase appSettings = null, Window owner = null) where T : Window;

        T CreateWindow<T>(CommonViewModelBase viewModel = null, Window owner = null) where T : Window;

        void CloseWindow(Window window);

        bool? ShowConfirmationDialog(ConfirmationDialogViewModel viewModel);
    }
}
