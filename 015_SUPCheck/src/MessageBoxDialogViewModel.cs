/*
 * Immutable set of texts for the two-button dialog, fixed at construction.
 */
namespace SUPCheck
{
    public class MessageBoxDialogViewModel
    {
        /// <summary>
        /// Only the title and first line are required; the second line defaults to empty and the
        /// buttons to "Cancel" and "Exit".
        /// </summary>
        public MessageBoxDialogViewModel(string dialogTitle, string firstLine, string secondLine = "", string cancelButtonText = "Cancel", string exitButtonText = "Exit")
        {
            Title = dialogTitle;
            FirstLine = firstLine;
            SecondLine = secondLine;
            CancelButtonText = cancelButtonText;
            ExitButtonText = exitButtonText;
        }

        public string Title { get; }

        public string FirstLine { get; }

        public string SecondLine { get; }

        public string CancelButtonText { get; }

        public string ExitButtonText { get; }
    }
}
