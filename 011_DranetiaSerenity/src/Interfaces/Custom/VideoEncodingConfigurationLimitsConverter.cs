/*
 * Lets Newtonsoft deserialize values typed as IVideoEncodingConfigurationOption by creating a new
 * VideoEncodingConfigurationLimits for each one and then filling it from the JSON.
 */
using System;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Interfaces.Custom
{
    public class VideoEncodingConfigurationLimitsConverter : CustomCreationConverter<IVideoEncodingConfigurationOption>
    {
        public override IVideoEncodingConfigurationOption Create(Type objectType)
        {
            return new VideoEncodingConfigurationLimits();
        }
    }
}
