/*
 * Checks that PasswordDialogViewModel keeps the given buttons in order as the same instances,
 * makes the last one the default, and runs a button's command when executed.
 */
using System.Linq;
using Dranetia.Phoenix.Common.Dialogs;
using GalaSoft.MvvmLight.Command;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class DialogButtonsTests
    {
        [Fact]
        public void ButtonsListsTheDialogsButtonsInOrderWithTheLastMadeDefault()
        {
            // Captured by the command, so it shows that Execute ran exactly once.
            var confirmed = 0;
            var cancel = new DialogButtonCancel("Cancel");
            var viewModel = new PasswordDialogViewModel("Password", "Enter the password", cancel, new DialogButtonModel("Confirm", new RelayCommand(() => confirmed++)));

            Assert.Equal(new[] { "Cancel", "Confirm" }, viewModel.Buttons.Select(b => b.Text));
            Assert.Same(cancel, viewModel.Buttons[0]);
            Assert.True(viewModel.Buttons[1].DefaultButton);
            viewModel.Buttons[1].Command.Execute(null);
            Assert.Equal(1, confirmed);
        }
    }
}
