using System.Windows;
using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.Resources;
using GalaSoft.MvvmLight.Command;

namespace Dranetia.Phoenix.Common.Dialogs
{
    public class ErrorDialogViewModel : DialogViewModelBase
    {
        public string ErrorText { get; private set; }
        public RelayCommand<ICloseable> CloseButtonCommand { get; private set; }
        public DialogButtonModel CloseButton { get; private set; }

        /// <summary>
        /// Constructs a dialogViewModel with default values for all but the dialog text
        /// to mimic native exception window msgs.
        /// 
        /// If future implementation needs additional data in model, simply implement your
        /// own ViewModel, which inherited from DialogViewModelBase
        /// </summary>
        public ErrorDialogViewModel(string dialogTitle, string dialogText, string errorText, double dialogWidth = 300)
        {
            DialogTitle = dialogTitle;
            DialogWidth = dialogWidth;
            DialogText = dialogText;
            ErrorText = errorText;    
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // The window to close arrives as the command parameter. No CanExecute is given, so the
            // command is always enabled.
            CloseButtonCommand = new RelayCommand<ICloseable>(ExecuteCloseButtonCommand);

            // The dialog's only button is a cancel-type button labelled with the OK string.
            CloseButton = new DialogButtonCancel(PhoenixStrings.OkButton, CloseButtonCommand);
        }

        private void ExecuteCloseButtonCommand(ICloseable window)
        {
            // With a null parameter nothing happens and the dialog stays open.
            if (window != null)
            {
                window.Close();
            }
        }
    }
}
