using System;

namespace Dranetia.Serenity.Exceptions
{
    /// <summary>
    /// This exception should be used when an operation is attempted on a device that does not exist.
    /// </summary>
    public class DeviceNotFoundException : Exception
    {
        /// <summary>
        /// Gets the unique identifier for the missing device.
        /// </summary>
        public string DeviceId { get; }

        /// <summary>
        /// The missing device's identifier is kept as given; null is not rejected.
        /// </summary>
        public DeviceNotFoundException(string deviceId)
        {
            DeviceId = deviceId;
        }
    }
}
