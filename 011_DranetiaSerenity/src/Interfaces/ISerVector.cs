using Newtonsoft.Json;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// A vector for map using.
    /// </summary>
    /// <remarks>X and Y values are based on latitude and longitude values.</remarks>
    [JsonConverter(typeof(SerVectorConverter))]
    public interface ISerVector
    {

        /// <summary>
        /// X value
        /// </summary>
        double X { get; set; }

        /// <summary>
        /// Y Value
        /// </summary>
        double Y { get; set; }

        /// <summary>
        /// The angle between the vector and the North
        /// </summary>
        int Angle { get; set; }
    }
}
