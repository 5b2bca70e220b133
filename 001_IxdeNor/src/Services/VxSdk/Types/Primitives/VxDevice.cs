using CPPCli;

namespace IxdeNor.Services.VxSdk.Types.Primitives
{
    public class VxDevice
    {
        public string Version { get; }
        public string Model { get; }

        internal VxDevice(Device device)
        {
            Version = device.Version;
            Model = device.Model;
        }
    }
}
