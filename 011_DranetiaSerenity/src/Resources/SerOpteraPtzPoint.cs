/*
 * PTZ point resource whose Type is fixed to "OpteraPtzPoint" and whose center is set once, through
 * the public constructor.
 */
namespace Dranetia.Serenity.Resources
{
    using Newtonsoft.Json;

    public class SerOpteraPtzPoint : SerResourceBase
    {
        /// <summary>
        /// Private, so outside code can only create instances through the public constructor, which
        /// chains here to set Type.
        /// </summary>
        private SerOpteraPtzPoint()
        {
            this.Type = "OpteraPtzPoint";
        }

        public SerOpteraPtzPoint(SerPolarPtzPoint center)
            : this()
        {
            this.Center = center;
        }

        [JsonProperty(PropertyName = "center")]
        public SerPolarPtzPoint Center { get; private set; }
    }
}
