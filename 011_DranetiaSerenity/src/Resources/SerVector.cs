using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Two-dimensional vector representing a rotation about the z- (horizontal) and y- (vertical) axis.
    /// The z-, y-, and x-axis follow the right-hand rule with y pointing vertically up and z horizontal.
    /// All values are normalized to be between -1.0 and +1.0 (inclusive), where zero means "no movement".
    /// </summary>
    public class SerVector : ISerVector
    {
        /// <summary>
        /// The angle in counter-clockwise positive direction with y pointing up
        ///and z horizontal.
        /// Between 0 and 360.
        /// Total angular movement is (x, y) = (cos(--angle--), sin(--angle--)).
        /// </summary>
        [JsonProperty(PropertyName = "angle")]
        public int Angle { get; set; }

        /// <summary>
        /// Horizontal rotation about z-axis in counter-clockwise direction (onlooker
        /// facing front).
        /// Between -1.0 and +1.0 (inclusive).
        /// The value returned here is the same as returned by --angle-- property.
        /// </summary>
        [JsonProperty(PropertyName = "x")]
        public double X { get; set; }

        /// <summary>
        /// Vertical rotation about y-axis (tilt) in counter-clockwise direction
        /// (onlooker facing right).
        /// Between -1.0 and +1.0 (inclusive).
        /// The value returned here is the same as returned by --angle-- property.
        /// </summary>
        [JsonProperty(PropertyName = "y")]
        public double Y { get; set; }
    }

    /// <summary>
    /// Lets Json.NET deserialize properties typed as the ISerVector interface, which it cannot
    /// construct directly.
    /// </summary>
    internal class SerVectorConverter : CustomCreationConverter<ISerVector>
    {
        public override ISerVector Create(Type objectType)
        {
            // Always returns a concrete SerVector; Json.NET then fills Angle, X and Y from the
            // "angle", "x" and "y" keys.
            return new SerVector();
        }
    }
}
