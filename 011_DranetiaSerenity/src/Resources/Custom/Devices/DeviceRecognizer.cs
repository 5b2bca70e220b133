/*
 * Classifies a data source for streaming by asking a fixed list of recognizers in turn and
 * returning the first answer. Each recognizer returns an Option, and an empty one passes control
 * to the next. When none answers, the source is reported as a non-immersive recorder with an
 * unknown pipeline.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dranetia.Phoenix.Interfaces.Devices;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources.Custom.Devices
{
    /// <summary>
    /// Describes how a source should be streamed; every value is set through the constructor.
    /// </summary>
    public class DeviceInfo : IStreamingDeviceInfo
    {
        public bool IsImmersive { get; private set; }

        public PipelineType PipelineType { get; private set; }

        public StreamingDeviceType DeviceType { get; private set; }

        public bool IsGenericImmersive { get; }

        public DeviceInfo(bool isImmersive, PipelineType pipelineType, StreamingDeviceType deviceType, bool isGenericImmersive = false)
        {
            IsImmersive = isImmersive;
            PipelineType = pipelineType;
            DeviceType = deviceType;
            IsGenericImmersive = isGenericImmersive;
        }
    }

    public class DeviceRecognizer
    {
        /// <summary>
        /// The order settles overlaps. A source with an Optera render type that also reports
        /// Pan_Tilt is classified as Optera, because OpteraRecognizer runs before PtzRecognizer.
        /// </summary>
        private static readonly IReadOnlyCollection<IDeviceRecognizer> RECOGNIZERS = new ReadOnlyCollection<IDeviceRecognizer>(
            new List<IDeviceRecognizer>
            {
                new OpteraRecognizer(),
                new EvolutionRecognizer(),
                new FisheyeRecognizer(),
                new PtzRecognizer()
            });

        public IStreamingDeviceInfo Recognize(ISerDataSource dataSource)
        {
            foreach (var recognizer in RECOGNIZERS)
            {
                var option = recognizer.Recognize(dataSource);

                if (option.HasValue)
                {
                    return option.Value;
                }
            }

            // Fallback when no recognizer matches, for example a source with no matching data
            // interfaces and no PTZ evidence.
            return new DeviceInfo(false, PipelineType.Unknown, StreamingDeviceType.Recorder);
        }
    }
}
