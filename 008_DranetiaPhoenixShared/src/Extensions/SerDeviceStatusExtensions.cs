using Dranetia.Phoenix.Common.Resources;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Phoenix.Shared.Extensions
{
    /// <summary>
    /// A class with generic extension methods for DataStatus
    /// </summary>
    public static class SerDeviceStatusExtensions
    {
        /// <summary>
        /// Only Initializing and Unauthenticated get a label; every other status yields an empty
        /// string, so callers should treat empty as "nothing to show".
        /// </summary>
        public static string GetUserFriendlyName(this DeviceStatus deviceStatus)
        {
            var status = string.Empty;

            switch (deviceStatus)
            {
                case DeviceStatus.Initializing:
                    status = PhoenixStrings.DeviceStatusInitializingLabel;
                    break;
                case DeviceStatus.Unauthenticated:
                    status = PhoenixStrings.DeviceStatusUnauthenticatedLabel;
                    break;
            }

            return status;
        }
    }
}
