/*
 * Who showed a modal dialog: the modal dialog service, code-behind, or unknown.
 */
namespace Dranetia.Phoenix.Common.Dialogs
{
    public enum ModalDialogShownByType
    {
        Unknown,
        ModalDialogService,
        AppCodeBehind
    }
}
