/*
 * Recognizes a data source as an immersive Evolution device when any of its data interfaces has
 * the Evo render type. Otherwise it returns an empty Option so the caller can try the next
 * recognizer.
 */
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Interfaces.Devices;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Functional.Option;

namespace Dranetia.Serenity.Resources.Custom.Devices
{
    public class EvolutionRecognizer : IDeviceRecognizer
    {
        private static readonly HashSet<RenderType> RENDER_TYPES = new HashSet<RenderType>() {RenderType.Evo};
        public Option<IStreamingDeviceInfo> Recognize(ISerDataSource dataSource)
        {
            // A null DataInterfaces makes the ?.Any call yield null, and the == true comparison
            // turns that into no match instead of an exception.
            if (dataSource.DataInterfaces?.Any(di => RENDER_TYPES.Contains(di.RenderType)) == true)
            {
                return new DeviceInfo(true, PipelineType.Evolution, StreamingDeviceType.Evolution);
            }

            return Option.None<IStreamingDeviceInfo>();
        }
    }
}
