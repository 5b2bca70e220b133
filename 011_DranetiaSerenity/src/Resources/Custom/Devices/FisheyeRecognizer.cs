/*
 * Recognizes a data source as an immersive fisheye device, with its generic-immersive flag set,
 * when any data interface has the Fisheye render type. Otherwise it returns an empty Option.
 */
using Functional.Option;
using Dranetia.Phoenix.Interfaces.Devices;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;
using System.Linq;


namespace Dranetia.Serenity.Resources.Custom.Devices
{
    public class FisheyeRecognizer : IDeviceRecognizer
    {
        private static readonly HashSet<RenderType> RENDER_TYPES = new HashSet<RenderType>() {RenderType.Fisheye};
        public Option<IStreamingDeviceInfo> Recognize(ISerDataSource dataSource)
        {
            // A null interface list makes Any yield null, which the == true check treats as no
            // match.
            if (dataSource.DataInterfaces?.Any(di => RENDER_TYPES.Contains(di.RenderType)) == true)
            {
                return new DeviceInfo(true, PipelineType.Fisheye, StreamingDeviceType.Fisheye, true);
            }

            return Option.None<IStreamingDeviceInfo>();
        }
    }
}
