using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Sets a digital PTZ position by absolute x, y and z values.
    /// </summary>
    public class SerNewDigitalPtzPreset : SerResourceBase, ISerNewDigitalPtzPreset
    {
        public SerNewDigitalPtzPreset()
        {
            Type = "NewDigitalPtzPreset";
        }

        /// <summary>
        /// Fills in Type through the parameterless constructor.
        /// </summary>
        public SerNewDigitalPtzPreset(string name, double x, double y, double z, string description = null)
            : this()
        {
            Name = name;
            Description = description;
            X = x;
            Y = y;
            // Zoom is never negative: -0.5 is stored as 0, and so is NaN, because the comparison
            // with 0 is false.
            Z = z > 0 ? z : 0;
        }

        /// <summary>
        ///     Name for the new preset
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        ///     Description for the new preset
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        ///     Absolute x to record for the new preset
        /// </summary>
        [JsonProperty(PropertyName = "x")]
        public double X { get; set; }

        /// <summary>
        ///     Absolute y to record for the new preset
        /// </summary>
        [JsonProperty(PropertyName = "y")]
        public double Y { get; set; }

        /// <summary>
        ///     Absolute z to record for the new preset
        /// </summary>
        [JsonProperty(PropertyName = "z")]
        public double Z { get; set; }

        /// <summary>
        /// To string method for digital ptz.  Used in UI grids.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // With Name "Door" and X 1, Y 2, Z 0.5, this gives "Door-(1, 2, 0.5)".
            return $"{Name}-({X}, {Y}, {Z})";
        }
    }
}
