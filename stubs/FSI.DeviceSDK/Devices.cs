// Stand-in for the fibre-sensor device SDK FSI.DeviceSDK (not served): the device tree. A device has
// a name and a description; a composite device (a controller) holds child devices.
using System.Collections.Generic;

namespace FSI.DeviceSDK
{
    public interface IDevice
    {
        string Name { get; }

        string Description { get; }
    }

    public interface ICompositeDevice : IDevice
    {
        /// <summary>Empty until the controller has been connected.</summary>
        IEnumerable<IDevice> ChildDevices { get; }
    }
}
