namespace Dranetia.Phoenix.Common.Util
{
    /// <summary>
    /// Opens the help files whose paths IHelpFileLocations supplies.
    /// </summary>
    public interface IHelpHelper
    {
        /// <summary>
        /// This will open the helphelper Uri file path
        /// </summary>
        void ShowHelp();

        /// <summary>
        /// Open help shortcut file
        /// </summary>
        void ShowDeviceShortcuts();
    }
}
