
/*
 * Extends the confirmation dialog model with a Password that PasswordDialog copies from its
 * password box while closing.
 */
namespace Dranetia.Phoenix.Common.Dialogs
{
    public class PasswordDialogViewModel : ConfirmationDialogViewModel
    {
        public PasswordDialogViewModel(string dialogTitle, string dialogText, params DialogButtonModel[] buttons) : base(dialogTitle, dialogText, buttons)
        {
        }

        /// <summary>
        /// Starts null; holds the typed text only after the dialog has closed.
        /// </summary>
        public string Password { get; set; }
 

    }
}
