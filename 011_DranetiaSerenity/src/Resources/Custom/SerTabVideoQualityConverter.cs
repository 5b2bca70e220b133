/*
 * Lets Json.NET read ISerTabVideoQuality, which it cannot construct, by creating a
 * SerTabVideoQuality and then filling it.
 */
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources.Custom
{
    internal class SerTabVideoQualityConverter : CustomCreationConverter<ISerTabVideoQuality>
    {
        public override ISerTabVideoQuality Create(System.Type objectType)
        {
            return new SerTabVideoQuality();
        }
    }
}
