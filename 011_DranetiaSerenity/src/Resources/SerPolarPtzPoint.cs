/*
 * Holds a pan and tilt position as JSON doubles.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    public class SerPolarPtzPoint : SerResourceBase
    {
        private SerPolarPtzPoint()
        {
            // The public constructor chains here, so every instance carries the "PolarPtzPoint"
            // type.
            Type = "PolarPtzPoint";
        }

        public SerPolarPtzPoint(double pan, double tilt) : this()
        {
            Pan = pan;
            Tilt = tilt;
        }

        [JsonProperty(PropertyName = "pan")]
        public double Pan { get; set; }

        [JsonProperty(PropertyName = "tilt")]
        public double Tilt { get; set; }
    }
}
