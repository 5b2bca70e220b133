/*
 * Exposes two get-only help path strings to callers.
 */
namespace Dranetia.Phoenix.Common.Util
{
    public interface IHelpFileLocations
    {
        string HelpPath { get; }
        string DeviceShortcutHelpPath { get; }
    }
}
