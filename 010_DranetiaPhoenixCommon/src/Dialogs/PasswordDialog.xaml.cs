using Dranetia.Phoenix.Common.Components;
using System;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Dranetia.Phoenix.Common.Dialogs
{
    /// <summary>
    /// Interaction logic for PasswordDialog.xaml
    /// </summary>
    public partial class PasswordDialog : ThemedWindow
    {

        #region Constructors

        public PasswordDialog()
        {
            InitializeComponent();
        }

        public PasswordDialog(PasswordDialogViewModel viewModel)
        {
            // set the data context before InitializeComponent to prevent extra rendering pass and 
            // also so we can access the view model when constructing our views
            DataContext = viewModel;
            InitializeComponent();

        }
        #endregion

        #region Event Handlers

        private void buttonsPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Dialog is sized to fit the buttons panel by default, but after the window's size
            // is set contents inside the window become center aligned.  So we manually update
            // the width when the panel size changes.
            var contentWidth = e.NewSize.Width + parentGrid.Margin.Left + parentGrid.Margin.Right + 
                               parentBorder.BorderThickness.Left + parentBorder.BorderThickness.Right + 
                               parentBorder.Margin.Left + parentBorder.Margin.Right;

            // The window only grows to fit wider buttons and is never narrowed below DialogWidth.
            if (contentWidth > Width)
            {
                Width = contentWidth;
            }
            else if (contentWidth < ViewModel.DialogWidth)
            {
                Width = ViewModel.DialogWidth;
            }
        }

        #endregion

        private PasswordDialogViewModel ViewModel
        {
            get
            {
                return DataContext as PasswordDialogViewModel;
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // update dialog with latest values
            if (ViewModel != null)
            {
                try
                {
                    // The password is copied out before the window closes, because the PasswordBox
                    // goes away with the window.
                    ViewModel.Password = passwordTextBox.Password;
                    // Setting DialogResult throws InvalidOperationException when the window was
                    // not shown with ShowDialog, so the catch lets a modeless close still go
                    // through.
                    DialogResult = ViewModel.DialogResult;
                }
                catch (InvalidOperationException) { }
                
            }
            
            base.OnClosing(e);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is set on Loaded because the PasswordBox cannot take focus before the window
            // is shown.
            passwordTextBox.Focus();
        }

    }

    public class ClosePasswordDialogEventHandler : TargetedTriggerAction<PasswordDialog>
    {
        protected override void Invoke(object parameter)
        {
            // This runs on every button Click alongside the button's Command, so any button closes
            // the dialog.
            Target.Close();
        }
    }
}
