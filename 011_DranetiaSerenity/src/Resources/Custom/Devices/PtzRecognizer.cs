/*
 * Recognizes a data source as non-immersive PTZ hardware through three checks tried in order, each
 * giving the same hardware result. The first applies only when the Serenity version check reports
 * below five, the second only when the source lists no capabilities, and the third reads the
 * Pan_Tilt capability. If none applies, the Option is empty.
 */
using Functional.Option;
using Dranetia.Phoenix.Interfaces.Devices;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Transport;

namespace Dranetia.Serenity.Resources.Custom.Devices
{
    public class PtzRecognizer : IDeviceRecognizer
    {
        public Option<IStreamingDeviceInfo> Recognize(ISerDataSource dataSource)
        {
            if (SerCoreSupportedVersion.IsSerenityVersionLessThanFive() && dataSource.HasPtzController)
            {
                return new DeviceInfo(false, PipelineType.Unknown, StreamingDeviceType.Hardware);
            }

            // When Capabilities is present, this check is skipped. A source whose capability list
            // lacks Pan_Tilt is therefore not hardware, even if its embedded controller has a vx
            // limit.
            if (dataSource.Capabilities == null && dataSource.EmbeddedPtzController?.Limits?.vx != null)
            {
                return new DeviceInfo(false, PipelineType.Unknown, StreamingDeviceType.Hardware);
            }

            if (dataSource.Capabilities?.Contains(DataSourceCapability.Pan_Tilt) == true)
            {
                return new DeviceInfo(false, PipelineType.Unknown, StreamingDeviceType.Hardware);
            }

            return Option.None<IStreamingDeviceInfo>();
        }
    }
}
