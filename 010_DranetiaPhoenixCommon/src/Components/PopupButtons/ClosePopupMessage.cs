namespace Dranetia.Phoenix.Common.Components.PopupButtons
{
    /// <summary>
    /// Messenger message that asks the popup button registered under the message token (the
    /// popup content's view model) to close its popup.
    /// </summary>
    public class ClosePopupMessage
    {
    }
}
