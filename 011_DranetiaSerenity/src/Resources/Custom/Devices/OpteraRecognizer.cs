/*
 * Recognizes a data source as an immersive Optera device when any data interface has one of three
 * Optera render types. Otherwise it returns an empty Option for the next recognizer.
 */
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Interfaces.Devices;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Functional.Option;

namespace Dranetia.Serenity.Resources.Custom.Devices
{
    public class OpteraRecognizer : IDeviceRecognizer
    {
        private static readonly HashSet<RenderType> RENDER_TYPES = new HashSet<RenderType>() { RenderType.Optera180, RenderType.Optera270, RenderType.Optera360 };
        public Option<IStreamingDeviceInfo> Recognize(ISerDataSource dataSource)
        {
            // One matching interface is enough, so a source whose second interface is Optera270
            // still matches. A null interface list counts as no match.
            if (dataSource.DataInterfaces?.Any(di => RENDER_TYPES.Contains(di.RenderType)) == true)
            {
                return new DeviceInfo(true, PipelineType.Optera, StreamingDeviceType.Optera);
            }

            return Option.None<IStreamingDeviceInfo>();
        }
    }
}
